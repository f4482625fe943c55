using StarterCalculations;
using WinStartLibrary;
using Xunit;

namespace WinStart.Tests
{
    /// <summary>Tests of MaxFlcCalculator and ModelFinder on models built here.</summary>
    public class CalculationTests
    {
        /// <summary>A model rated current (A) whose thermal data scale with the rating.</summary>
        private static ModelRecord Model(string name, double current, bool internalBypass = false, bool sixWire = true)
        {
            // Thermal resistances fall and capacitances rise in proportion to the rating, so a
            // larger model is a scaled copy of a smaller one. The carry and allowed-FLC limits are
            // twice the rating.
            return new ModelRecord
            {
                ModelName = name, InternalBypass = internalBypass, SixWire = sixWire, max_current = current,
                max_allowed_flc_from_limits = 2 * current, max_allowed_flc_nonbypass = 2 * current,
                busbar_carry_limit = 2 * current, prcnt100_60c_busbar_carry_limit = 1.5 * current,
                ref_power = 20, vto = 0.85, rt = 0.15 / current, stop_scale_factor = 1, adjust_ratio = 1,
                rthjc = 6 / current, cthjc = current / 6, rthch = 2 / current, cthch = 7.5 * current,
                rthha = 40 / current, cthha = 6 * current, tj = 125
            };
        }

        /// <summary>calc_max_flc_lv2012 for a duty without stop time, searched up to 1000 A.</summary>
        private static double MaxFlc(ModelRecord m, bool bypassed = true, double startRatio = 3.5,
            double startTime = 20, double startsPerHour = 10, double ambient = 40, double limit = 1000)
        {
            MaxFlcCalculator calc = new MaxFlcCalculator { Bypassed = bypassed, Busbar_Carry_Limit = m.busbar_carry_limit };
            // For 10 starts/hr the period is 360 s. When bypassed, the gap is the rest of the
            // period after the start, 360 - 20 = 340 s. When non-bypassed it is half the period,
            // 180 s, which matches the 50 % duty cycle passed below.
            double period = 3600 / startsPerHour;
            double gap = bypassed ? period - startTime : period / 2;
            // The arguments are positional, so their order must follow calc_max_flc_lv2012
            // exactly.
            return calc.calc_max_flc_lv2012(m.ref_power, startTime, 0, gap, startRatio, m.stop_scale_factor,
                ambient, m.rthjc, m.cthjc, m.rthch, m.cthch, m.rthha, m.cthha, m.vto, m.rt, m.tj,
                m.adjust_ratio, m.dtlimit, m.dtjmax, 0, 0, 1000, true, m.ModelName, limit, startsPerHour,
                0, null, bypassed ? 0 : 50, m.rjc1, m.rjc2, m.rjc3, m.rjc4, m.rjc5, m.cjc1, m.cjc2,
                m.cjc3, m.cjc4, m.cjc5, m.prcnt100_60c_busbar_carry_limit);
        }

        [Fact]
        public void MaxFlcFallsForHeavierDuties()
        {
            ModelRecord m = Model("T-100", 100);
            double light = MaxFlc(m);
            // The upper bound of 999 shows that the 1000 A search limit did not set the result.
            Assert.InRange(light, 50, 999);
            Assert.True(MaxFlc(m, startRatio: 4.5) < light);
            Assert.True(MaxFlc(m, startTime: 30) < light);
            Assert.True(MaxFlc(m, startsPerHour: 20) < light);
            Assert.True(MaxFlc(m, ambient: 45) < light);
            Assert.True(MaxFlc(m, bypassed: false) < light);
        }

        [Fact]
        public void MaxFlcStaysWithinTheLimits()
        {
            ModelRecord m = Model("T-100", 100);
            // A search limit below the thermal result is returned exactly.
            Assert.Equal(10, MaxFlc(m, limit: 10));
            // Busbar carry limit 60 A at 40 C and 20 A at 60 C: 40 A at 50 C.
            m.busbar_carry_limit = 60;
            m.prcnt100_60c_busbar_carry_limit = 20;
            Assert.Equal(40, MaxFlc(m, ambient: 50), 6);
        }

        [Fact]
        public void PowerDissipatedCountsStartEnergy()
        {
            MaxFlcCalculator calc = new MaxFlcCalculator { Bypassed = true };
            // 10 starts per hour, 20 s at 3.5 x FLC, no stop: P(350 A) = 0.9 x 1 x 350 + 0.001 x
            // 350^2 = 437.5 W, so 20 + 3 x 437.5 x 20 / 360 = 92.9167 W. At 50 A: P(175 A) =
            // 188.125 W, 20 + 3 x 188.125 x 20 / 360 = 51.3542 W.
            double power = calc.calculatePowerDissipated(20, 20, 0, 340, 3.5, 1, 40, 0, 0, 0, 0, 0, 0,
                1, 0.001, 125, 1, 0, 0, 0, 0, 50, true, "T", 100, 10, 0, null, 0);
            Assert.Equal(92.9167, power, 4);
            Assert.Equal(92.9167, calc.PowerResult, 4);
            Assert.Equal(51.3542, calc.PowerResultSelectModel, 4);
        }

        [Fact]
        public void RatingCodesAndOffTime()
        {
            MaxFlcCalculator calc = new MaxFlcCalculator
            {
                Bypassed = true, StartRatio = 3.5, StartTime = 20, StartFrequency = 10, DutyCycle = 50
            };
            // The expected strings use the same F1 formatting, so they follow the current
            // culture's decimal separator.
            Assert.Equal($"{100.0:F1}A: AC53b {3.5:F1}-20:340", calc.GetIECResult(100));
            calc.Bypassed = false;
            Assert.Equal($"{100.0:F1}A: AC53a {3.5:F1}-20:50-10", calc.GetIECResult(100));
            // Off time is the period times the off share. For example, (3600/10) x 50 % = 180 s
            // and (3600/12) x 25 % = 75 s.
            Assert.Equal(180, calc.CalculateOffTime(50, 10), 6);
            Assert.Equal(75, calc.CalculateOffTime(75, 12), 6);
        }

        /// <summary>A finder over four models, bypassed, at a light duty.</summary>
        private static ModelFinder Finder(double flc)
        {
            ProductRecord product = new ProductRecord
            {
                ModelList = new[]
                {
                    Model("T-050", 50, sixWire: false), Model("T-100", 100),
                    Model("T-200", 200, internalBypass: true), Model("T-400", 400)
                }
            };
            return new ModelFinder(product)
            {
                FLC = flc, InputmaxFLC = flc, Bypassed = true, StartsPerHour = 2, StartCurrent = 300,
                StartTime = 10, TimeBetweenEvents = 1790, DutyCycle = 50, AmbientTemp = 40, Altitude = 1000
            };
        }

        [Fact]
        public void FindModelPicksTheSmallestFittingModel()
        {
            // The list runs from smallest to largest and the first fitting model is returned. 40 A
            // fits T-050, 80 A needs T-100 and 150 A needs T-200.
            Assert.Equal("T-050", Finder(40).FindModel().ModelName);
            ModelFinder finder = Finder(80);
            Assert.Equal("T-100", finder.FindModel().ModelName);
            Assert.StartsWith($"{80.0:F1}A: AC53b", finder.RatingText);
            Assert.Equal("T-200", Finder(150).FindModel().ModelName);
        }

        [Fact]
        public void FindModelSkipsByInsideDeltaAndBypass()
        {
            ModelFinder finder = Finder(40);
            finder.InsideDelta = true;
            // T-050 is not six-wire, so inside delta moves the choice up to T-100.
            Assert.Equal("T-100", finder.FindModel().ModelName);
            finder = Finder(150);
            finder.Bypassed = false;
            // T-200 has an internal bypass, and the non-bypassed search passes over it to T-400.
            Assert.Equal("T-400", finder.FindModel().ModelName);
        }

        [Fact]
        public void FindModelReturnsNullWhenNothingFits()
        {
            ModelFinder finder = Finder(5000);
            // 5000 A exceeds every model, and RatingText is left null as well.
            Assert.Null(finder.FindModel());
            Assert.Null(finder.RatingText);
        }
    }
}
