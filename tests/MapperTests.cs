/*
 * Checks the static mappers: DirDebMapper translates SEPA sequence codes to integers and back and
 * to German descriptions. AccountTypeFactory maps FB account type numbers to MeinGeld types and
 * lists the types an account may switch between. Unknown inputs give -1, an empty string or the
 * unchanged value rather than exceptions.
 */
using System.Linq;
using Rendazo.MeinGeld.LetsTrade.Constanten;
using Rendazo.MeinGeld.LetsTrade.Contracts;
using Rendazo.MeinGeld.Services.LetsTradeInterface;
using Xunit;

namespace Rendazo.MeinGeld.LetsTrade.Tests
{
    public class MapperTests
    {
        [Fact]
        public void DirDebMapper_MapsBothWays()
        {
            // Each of the four codes must survive a string to int to string round trip. An unknown
            // code gives -1, and -1 gives an empty string and an empty description.
            foreach (var code in new[] { DirDebMapper.FRST, DirDebMapper.OOFF, DirDebMapper.RCUR, DirDebMapper.FNAL })
                Assert.Equal(code, DirDebMapper.GetStringValue(DirDebMapper.GetIntValue(code)));
            Assert.Equal("Erstmalig", DirDebMapper.GetDescription(DirDebMapper.GetIntValue(DirDebMapper.FRST)));
            Assert.Equal("Folgelastschrift", DirDebMapper.GetDescription(DirDebMapper.GetIntValue(DirDebMapper.RCUR)));
            Assert.Equal(-1, DirDebMapper.GetIntValue("XXXX"));
            Assert.Equal(string.Empty, DirDebMapper.GetStringValue(-1));
            Assert.Equal(string.Empty, DirDebMapper.GetDescription(-1));
        }

        [Fact]
        public void MapFbAccountType_MapsKnownAndKeepsUnknown()
        {
            // Known numbers are translated (101 to 202, 401 to 105), while an unknown 999 is
            // returned unchanged.
            Assert.Equal(202, AccountTypeFactory.MapFbAccountType(101));
            Assert.Equal(105, AccountTypeFactory.MapFbAccountType(401));
            Assert.Equal(999, AccountTypeFactory.MapFbAccountType(999));
        }

        [Fact]
        public void GetPossibleAccountTypes_SpecialTypeStaysAlone_OthersGetTheGiroFamily()
        {
            // Type 601 offers only itself, and type 101 offers eight types. Assert.Equal compares
            // the sequences element by element, so the order is part of the expected result.
            Assert.Equal(new[] { 601 }, AccountTypeFactory.GetPossibleAccountTypes((AccountType)601).Select(t => (int)t));
            Assert.Equal(new[] { 101, 102, 105, 303, 201, 202, 301, 304 },
                AccountTypeFactory.GetPossibleAccountTypes((AccountType)101).Select(t => (int)t));
        }
    }
}
