/*
 * Tests GraphTargetUpdater, which listens to the TargetUpdated events of registered notifiers and
 * refreshes graph ranges through a strict GraphManager mock. Two generator/notifier pairs are
 * registered at construction. Once both notifiers have raised TargetUpdated, the manager must
 * recalculate ranges for the updater's attribute and patch type and update ranges for each
 * generator, and a further pair of raises repeats that round. After UnregisterAll, raises cause no
 * manager calls, and registering again restores the behaviour. The file also checks
 * AttributeGenerator.CalculateAverageValues through a small generator subclass.
 */
using ATSII.ZoneCalculationEngine;
using ATSIICore;
using ATSIICore.TargetTolerance;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSII
{
    [TestFixture]
    public class TestGraphTargetUpdater : MockTestClass
    {
        private GraphManager _graphManagerMock;
        private TEAttributeTypeAndEPatchType _attributeTypeAndEPatchType;
        private GraphTargetUpdater _graphTargetUpdater;
        private AttributeGenerator _attributeGenerator1Mock;
        private AttributeGenerator _attributeGenerator2Mock;
        private ITargetUpdateNotifier _targetUpdateNotifier1Mock;
        private ITargetUpdateNotifier _targetUpdateNotifier2Mock;
        private IEventRaiser _targetUpdated1Raiser;
        private IEventRaiser _targetUpdated2Raiser;

        protected override void SetupImpl()
        {
            _graphManagerMock = Mocks.CreateMock<GraphManager>();
            // eESP with AllPatches is the key the updater must pass back to
            // ReCalculateGraphRanges.
            _attributeTypeAndEPatchType = new TEAttributeTypeAndEPatchType(EAttributeType.eESP, ColorBar.EPatchType.AllPatches);

            _attributeGenerator1Mock = Mocks.CreateMock<AttributeGenerator>();
            _attributeGenerator2Mock = Mocks.CreateMock<AttributeGenerator>();

            _targetUpdateNotifier1Mock = Mocks.CreateMock<ITargetUpdateNotifier>();
            _targetUpdateNotifier2Mock = Mocks.CreateMock<ITargetUpdateNotifier>();

            // The subscription expectations and event raisers are recorded before the stored
            // constructor delegate, so the += calls made by Register2Events match them.
            SetUpRegister2Events();

            base.StoreConstructor((VoidDelegate) delegate
            {
                _graphTargetUpdater =
                    new GraphTargetUpdater(_graphManagerMock, _attributeTypeAndEPatchType);

                Register2Events();
            });
        }

        private void Register2Events()
        {
            _graphTargetUpdater.RegisterBestMatchTargetUpdated(
                _attributeGenerator1Mock, _targetUpdateNotifier1Mock);
            _graphTargetUpdater.RegisterBestMatchTargetUpdated(
                _attributeGenerator2Mock, _targetUpdateNotifier2Mock);
        }

        private void SetUpRegister2Events()
        {
            _targetUpdateNotifier1Mock.TargetUpdated += null;
            // GetEventRaiser on the recorded subscription lets the test raise TargetUpdated as if
            // the notifier had fired it.
            _targetUpdated1Raiser = LastCall.IgnoreArguments().GetEventRaiser();
            _targetUpdateNotifier2Mock.TargetUpdated += null;
            _targetUpdated2Raiser = LastCall.IgnoreArguments().GetEventRaiser();
        }

        [Test]
        public void Test_RaiseEvent_OneOnly()
        {
            // With no GraphManager calls recorded, an update from one notifier alone must leave
            // the strict manager untouched.
            ReplayAndVerify((VoidDelegate)delegate
            {
                _targetUpdated1Raiser.Raise();
            });
        }

        [Test]
        public void Test_RaiseEvent()
        {
            SetUpRaise2Events();
            ReplayAndRaise2Events();
        }

        private void SetUpRaise2Events()
        {
            // One round is a single recalculation for the attribute and patch key plus a range
            // update for each registered generator.
            _graphManagerMock.ReCalculateGraphRanges(_attributeTypeAndEPatchType);
            _graphManagerMock.UpdateGraphRanges(_attributeGenerator1Mock);
            _graphManagerMock.UpdateGraphRanges(_attributeGenerator2Mock);
        }

        private void ReplayAndRaise2Events()
        {
            ReplayAndVerify((VoidDelegate)delegate
            {
                Raise2Events();
            });
        }

        private void Raise2Events()
        {
            _targetUpdated1Raiser.Raise();
            _targetUpdated2Raiser.Raise();
        }

        [Test]
        public void Test_RaiseTwice()
        {
            SetUpRaise2Events();
            // Recording the round twice means the second pair of raises must be handled the same
            // as the first.
            SetUpRaise2Events();
            ReplayAndVerify((VoidDelegate) delegate
            {
                Raise2Events();
                Raise2Events();
            });
        }

        [Test]
        public void Test_UnregisterAll()
        {
            SetUpUnregisterAll();

            ReplayAndVerify((VoidDelegate)delegate
            {
                _graphTargetUpdater.UnregisterAll();
                // Raising after UnregisterAll must produce no manager calls, since nothing beyond
                // the two unsubscriptions is recorded.
                Raise2Events();
            });
        }

        private void SetUpUnregisterAll()
        {
            // Unsubscribing null with ignored arguments accepts whatever handler the updater
            // removes.
            _targetUpdateNotifier1Mock.TargetUpdated -= null;
            LastCall.IgnoreArguments();
            _targetUpdateNotifier2Mock.TargetUpdated -= null;
            LastCall.IgnoreArguments();
        }

        [Test]
        public void Test_JobReloaded()
        {
            SetUpRaise2Events();
            SetUpUnregisterAll();
            // Re-recording the subscriptions also replaces both raiser fields, so the second
            // Raise2Events fires through the handlers attached by the new registration.
            SetUpRegister2Events();
            SetUpRaise2Events();

            ReplayAndVerify((VoidDelegate)delegate
            {
                Raise2Events();
                _graphTargetUpdater.UnregisterAll();
                Register2Events();
                Raise2Events();
            });
        }

        [Test]
        public void Test_SetNoScanDataForBestMatch()
        {
            // Only the generator whose notifier reports its graph as not displayed is switched to
            // the no-scan-data state; the displayed one gets no manager call.
            Expect.Call(_targetUpdateNotifier1Mock.IsGraphDisplayed).Return(true);
            Expect.Call(_targetUpdateNotifier2Mock.IsGraphDisplayed).Return(false);
            _graphManagerMock.SetGraphToNoScanDataDisplayed(_attributeGenerator2Mock);

            ReplayAndVerify((VoidDelegate) delegate
            {
                _graphTargetUpdater.SetNoScanDataForBestMatch();
            });
        }

        /// <summary>
        /// Gives one value per zone asked for, and the remaining values of zones 5 and 6.
        /// </summary>
        private class OneValuePerZoneGenerator : AttributeGenerator
        {
            /// <summary>
            /// This builds an attribute for one zone holding a single value, paired with 0.0 in the
            /// second array.
            /// </summary>
            private static CalculatedAttribute Value(int iZone, double dValue)
            {
                var attribute = new CalculatedAttribute(iZone);
                attribute.AddValues(new[] { dValue }, new[] { 0.0 });
                return attribute;
            }

            protected override System.Collections.ArrayList GenerateAttributes(int iZoneNumber, ColorBar.MeasuredColorBarSegment[] zone)
            {
                // The value equals the zone number, so each average can be traced back to the zone
                // that produced it.
                return new System.Collections.ArrayList { Value(iZoneNumber, iZoneNumber) };
            }

            protected override System.Collections.ArrayList GenerateRemainingAttributes()
            {
                return new System.Collections.ArrayList { Value(5, 5.0), Value(6, 6.0) };
            }
        }

        private static ColorBar.MeasuredColorBarSegment SegmentOfZones(params int[] zones)
        {
            var segment = new ColorBar.MeasuredColorBarSegment();
            foreach (int iZone in zones)
            {
                // Each patch is a solid patch whose zone is then set with UpdateZone, giving one
                // patch per requested zone.
                var patch = new ColorBar.PatchMeasured(ColorBar.Patch.CreateSolid(1, 5, 5), null, 0, 5, false);
                patch.UpdateZone(iZone);
                segment.AddPatchMeasured(patch);
            }
            return segment;
        }

        [Test]
        public void Test_CalculateAverageValues_TwoTiersGiveEachZoneTheValuesOfItsOwn()
        {
            // Two segments, each covering zones 1 and 2.
            var averages = new OneValuePerZoneGenerator().CalculateAverageValues(
                new[] { SegmentOfZones(1, 2), SegmentOfZones(1, 2) }, 1);
            // Zone 1 ends with two entries, one per segment. Zone 6 is filled only by
            // GenerateRemainingAttributes and also ends with two entries, each carrying 6.0 rather
            // than another zone's value.
            Assert.AreEqual(2, ((System.Collections.ArrayList)averages[1]).Count);
            Assert.AreEqual(2, ((System.Collections.ArrayList)averages[6]).Count);
            foreach (ATSIICore.Sheets.AverageCalculatedValue value in (System.Collections.ArrayList)averages[6])
            {
                Assert.AreEqual(6.0, value.ActualValue.DValue1);
            }
        }
    }
}
