/*
 * Tests the viewlet's OA station against the in-memory control. After access is opened, every read
 * returns the dictionary's value. A missing symbol makes opening fail, and a reset stops reads
 * until access is opened again. Every set is read back, and sets are refused before opening or for
 * null data. Each test builds its station over the field's dictionary through NewStation.
 */
using Siemens.VirtualPlatform.Middleware.Interfaces.Internal;
using Siemens.VirtualPlatform.Middleware.VMxMechanicsViewlet;
using Xunit;

namespace VMxMechanicsViewlet.Tests
{
    public class VMxMechanicsViewletOAStationTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so this dictionary is fresh
        /// every time and the Remove in one test leaves the others untouched. It holds two servos,
        /// at addresses 3 and 5, against one axis, X1 at address 3.
        /// </summary>
        private readonly VMxOADataDictionary _dataDictionary = new VMxOADataDictionary
        {
            ["DRV.NumberOfServos"] = 2,
            ["DRV.ServoNames"] = new[] { "SERVO_X1", "SERVO_SP1" },
            ["DRV.ServoAddresses"] = new[] { 3, 5 },
            ["NCK.AxisNames"] = new[] { "X1" },
            ["NCK.AxisAddresses"] = new[] { 3 },
            ["Mechanics.AxisTypes"] = new[] { 1, 2 },
            ["Mechanics.GearNumerators"] = new[] { 1, 3 },
            ["Mechanics.GearDenominators"] = new[] { 1, 2 },
            ["Mechanics.LeadscrewPitches"] = new[] { 10.0, 5.0 },
            ["Mechanics.DirectionInversions"] = new[] { 0, 1 },
            ["DRV.ServoBrakeStates"] = new[] { 1, 3 },
        };

        /// <summary>
        /// Each call gets its own command service, so job lists opened by one station are not seen
        /// by another.
        /// </summary>
        private VMxMechanicsViewletOAStation NewStation() =>
            new VMxMechanicsViewletOAStation(new VMxServiceProvider(_dataDictionary, new VMxOACommandService()));

        [Fact]
        public void InitializedAccessReadsEveryValueOfTheControl()
        {
            var station = NewStation();

            Assert.True(station.InitializedOAAccess());
            Assert.True(station.IsOAAccessInitialized);
            Assert.Equal(2, station.ReadNumberOfServos().Value);
            Assert.Equal(_dataDictionary["DRV.ServoNames"], station.ReadServoNames().Value);
            Assert.Equal(_dataDictionary["DRV.ServoAddresses"], station.ReadServoAddresses().Value);
            Assert.Equal(_dataDictionary["NCK.AxisNames"], station.ReadAxisNames().Value);
            Assert.Equal(_dataDictionary["NCK.AxisAddresses"], station.ReadAxisAddresses().Value);
            Assert.Equal(_dataDictionary["Mechanics.AxisTypes"], station.ReadMechanicsAxisTypes().Value);
            Assert.Equal(_dataDictionary["Mechanics.GearNumerators"], station.ReadMechanicsGearNumerators().Value);
            Assert.Equal(_dataDictionary["Mechanics.GearDenominators"], station.ReadMechanicsGearDenominators().Value);
            Assert.Equal(_dataDictionary["Mechanics.LeadscrewPitches"], station.ReadMechanicsLeadscrewPitches().Value);
            Assert.Equal(_dataDictionary["Mechanics.DirectionInversions"], station.ReadMechanicsDirectionInversions().Value);
            Assert.Equal(_dataDictionary["DRV.ServoBrakeStates"], station.ReadServoBrakeStates().Value);

            // A second initialization is refused and leaves the access open.
            Assert.False(station.InitializedOAAccess());
            Assert.True(station.ReadNumberOfServos().Succeeded);
        }

        [Fact]
        public void AccessWithAMissingSymbolFailsAndKeepsNothing()
        {
            // Removing one symbol before the station is built is enough to fail the whole
            // initialization.
            _dataDictionary.Remove("NCK.AxisAddresses");
            var station = NewStation();

            Assert.False(station.InitializedOAAccess());
            Assert.False(station.IsOAAccessInitialized);
            // Nothing was kept from the symbols that did resolve, so even the servo count read
            // fails.
            Assert.False(station.ReadNumberOfServos().Succeeded);
        }

        [Fact]
        public void ResetAccessStopsReadsAndCanBeOpenedAgain()
        {
            var station = NewStation();
            Assert.True(station.InitializedOAAccess());

            station.ResetOAAccess();

            Assert.False(station.IsOAAccessInitialized);
            // After the reset the reads fail although the dictionary still holds every symbol.
            Assert.False(station.ReadServoNames().Succeeded);
            // The expected true shows that a reset lets the same station open access again, unlike
            // the second InitializedOAAccess call in the first test.
            Assert.True(station.InitializedOAAccess());
            Assert.True(station.ReadServoNames().Succeeded);
        }

        [Fact]
        public void EverySetStoresItsColumnOnTheControl()
        {
            var station = NewStation();
            Assert.True(station.InitializedOAAccess());

            // Each new array differs from the one in the dictionary, so the read-back below proves
            // the write: axis types go from {1, 2} to {3, 3}, brake states from {1, 3} to {2, 2}.
            Assert.True(station.SetMechanicsAxisTypes(new[] { 3, 3 }));
            Assert.True(station.SetMechanicsGearNumerators(new[] { 4, 4 }));
            Assert.True(station.SetMechanicsGearDenominators(new[] { 5, 5 }));
            Assert.True(station.SetMechanicsLeadscrewPitches(new[] { 2.5, 2.5 }));
            Assert.True(station.SetMechanicsDirectionInversions(new[] { 1, 0 }));
            Assert.True(station.SetServoBrakeStates(new[] { 2, 2 }));

            Assert.Equal(new[] { 3, 3 }, station.ReadMechanicsAxisTypes().Value);
            Assert.Equal(new[] { 4, 4 }, station.ReadMechanicsGearNumerators().Value);
            Assert.Equal(new[] { 5, 5 }, station.ReadMechanicsGearDenominators().Value);
            Assert.Equal(new[] { 2.5, 2.5 }, station.ReadMechanicsLeadscrewPitches().Value);
            Assert.Equal(new[] { 1, 0 }, station.ReadMechanicsDirectionInversions().Value);
            Assert.Equal(new[] { 2, 2 }, station.ReadServoBrakeStates().Value);
        }

        [Fact]
        public void SetIsRefusedForNullDataAndBeforeAccessIsOpened()
        {
            var station = NewStation();
            // The station has not opened access yet, so the set is refused.
            Assert.False(station.SetMechanicsAxisTypes(new[] { 3, 3 }));

            Assert.True(station.InitializedOAAccess());
            Assert.False(station.SetMechanicsAxisTypes(null));
            // The read still gives the dictionary's original {1, 2}, so the refused null set
            // stored nothing.
            Assert.Equal(new[] { 1, 2 }, station.ReadMechanicsAxisTypes().Value);
        }
    }
}
