using System.Collections.Generic;
using WinStartLibrary;

namespace StarterCalculations
{
    /// <summary>
    /// Finds the first model of a product, in list order, that carries a motor FLC for the
    /// duty set in the properties (the Select Model tab).
    /// </summary>
    public class ModelFinder
    {
        private readonly ProductRecord product;

        public ModelFinder(ProductRecord product)
        {
            this.product = product;
        }

        public double Altitude { get; set; }
        public double AmbientTemp { get; set; }
        /// <summary>Duty cycle (%), used when not bypassed.</summary>
        public double DutyCycle { get; set; }
        /// <summary>Start current (% of FLC).</summary>
        public double StartCurrent { get; set; }
        public double StartTime { get; set; }
        public double StartsPerHour { get; set; }
        public double StopTime { get; set; }
        /// <summary>The motor FLC (A) the model must carry.</summary>
        public double FLC { get; set; }
        /// <summary>The FLC (A) the rating text is given for.</summary>
        public double InputmaxFLC { get; set; }
        /// <summary>Idle time (s) between events of a bypassed duty.</summary>
        public double TimeBetweenEvents { get; set; }
        public bool SixWire { get; set; }
        public bool InsideDelta { get; set; }
        public bool Bypassed { get; set; }
        public int TabNumber { get; set; }
        public List<string> ModelNameList { get; set; }

        /// <summary>The IEC 60947-4-2 rating of the last model found, else null.</summary>
        public string RatingText { get; private set; }

        /// <summary>
        /// The first model whose maximum FLC for the duty, derated for altitude and times 1.5
        /// inside delta, reaches FLC; null when none does. Models without six-wire are skipped
        /// inside delta, internally bypassed ones when not bypassed.
        /// </summary>
        public ModelRecord FindModel()
        {
            RatingText = null;
            bool insideDelta = SixWire || InsideDelta;
            foreach (ModelRecord m in product.ModelList)
            {
                if ((insideDelta && !m.SixWire) || (m.InternalBypass && !Bypassed))
                {
                    continue;
                }
                // Internally bypassed models are only reached when Bypassed is set.
                MaxFlcCalculator calc = new MaxFlcCalculator
                {
                    StartFrequency = StartsPerHour,
                    AmbientTemp = AmbientTemp,
                    Altitude = Altitude,
                    Bypassed = Bypassed,
                    StartCurrent = StartCurrent,
                    StartRatio = StartCurrent / 100,
                    StartTime = StartTime,
                    StopTime = StopTime,
                    DutyCycle = DutyCycle,
                    Busbar_Carry_Limit = m.busbar_carry_limit
                };
                double duty = Bypassed ? 0 : DutyCycle;
                double limit = Bypassed ? m.max_allowed_flc_from_limits : m.max_allowed_flc_nonbypass;
                double gap = Bypassed ? TimeBetweenEvents : calc.CalculateOffTime(DutyCycle, StartsPerHour);
                double flc = calc.calc_max_flc_lv2012(m.ref_power, StartTime, StopTime, gap,
                    StartCurrent / 100, m.stop_scale_factor, AmbientTemp, m.rthjc, m.cthjc,
                    m.rthch, m.cthch, m.rthha, m.cthha, m.vto, m.rt, m.tj, m.adjust_ratio,
                    m.dtlimit, m.dtjmax, 0, 0, m.max_current, true, m.ModelName, limit,
                    StartsPerHour, TabNumber, ModelNameList, duty, m.rjc1, m.rjc2, m.rjc3,
                    m.rjc4, m.rjc5, m.cjc1, m.cjc2, m.cjc3, m.cjc4, m.cjc5,
                    m.prcnt100_60c_busbar_carry_limit);
                flc = calc.calc_derating(flc);
                if (insideDelta)
                {
                    flc *= 1.5;
                }
                if (flc >= FLC)
                {
                    RatingText = calc.GetIECResult(InputmaxFLC);
                    return m;
                }
            }
            return null;
        }
    }
}
