using System;
using System.Collections.Generic;
using System.Globalization;

namespace StarterCalculations
{
    /// <summary>
    /// Thermal model of a soft starter: the largest motor FLC a model carries for a duty, the
    /// power it dissipates and its IEC 60947-4-2 rating code. The dialog sets the duty
    /// properties before each call.
    /// </summary>
    public class MaxFlcCalculator
    {
        /// <summary>Starts per hour.</summary>
        public double StartFrequency { get; set; }
        public double AmbientTemp { get; set; }
        /// <summary>Altitude (m), for <see cref="calc_derating"/>.</summary>
        public double Altitude { get; set; }
        public bool Bypassed { get; set; }
        /// <summary>Start current (% of FLC).</summary>
        public double StartCurrent { get; set; }
        /// <summary>Start current as a multiple of the FLC.</summary>
        public double StartRatio { get; set; }
        public double StartTime { get; set; }
        public double StopTime { get; set; }
        public double OffTime { get; set; }
        public double RunTime { get; set; }
        /// <summary>Duty cycle (%).</summary>
        public double DutyCycle { get; set; }
        public bool InsideDeltaChecked { get; set; }
        public bool SixWire { get; set; }
        public double Bypass_OverLoad_Limit { get; set; }
        public double SCR_Risk_Factor { get; set; }
        public double ITSM_Limit { get; set; }
        public double Bypass_Carry_Limit { get; set; }
        public double Busbar_Carry_Limit_Externally_Bypass { get; set; }
        /// <summary>Busbar carry limit (A) at 40 degrees C.</summary>
        public double Busbar_Carry_Limit { get; set; }
        public double Max_Allowed_FLC_Nonbypass { get; set; }
        public double Tab_Number { get; set; }

        /// <summary>Power dissipated (W) at the last result FLC.</summary>
        public double PowerResult { get; private set; }

        /// <summary>Power dissipated (W) at the motor FLC (the 22nd argument).</summary>
        public double PowerResultSelectModel { get; private set; }

        /// <summary>Samples per part of the period when looking for the peak temperature.</summary>
        private const int Steps = 20;

        /// <summary>
        /// The largest FLC (A), up to maxCurrent, whose periodic steady state keeps the junction
        /// at or below tj, its rise during a start at or below dtjmax and the heatsink rise at
        /// or below dtlimit (limits of 0 are not checked); times adjust_ratio, at most flcLimit,
        /// and above 40 degrees C at most the busbar carry limit. Sets PowerResult and
        /// PowerResultSelectModel. Arguments 20, 21, 23, 24, 27 and 28 are not used.
        /// </summary>
        public double calc_max_flc_lv2012(double ref_power, double startTime, double stopTime,
            double timeBetweenEvents, double startRatio, double stop_scale_factor, double ambient,
            double rthjc, double cthjc, double rthch, double cthch, double rthha, double cthha,
            double vto, double rt, double tj, double adjust_ratio, double dtlimit, double dtjmax,
            double unused1, double unused2, double maxCurrent, bool unused3, string modelName,
            double flcLimit, double startsPerHour, int tabNumber, List<string> modelNames,
            double dutyCycle, double rjc1, double rjc2, double rjc3, double rjc4, double rjc5,
            double cjc1, double cjc2, double cjc3, double cjc4, double cjc5,
            double prcnt100_60c_busbar_carry_limit)
        {
            double period = 3600 / startsPerHour;
            List<double[]> parts = Parts(startTime, stopTime, timeBetweenEvents, startRatio,
                stop_scale_factor, period, dutyCycle);
            List<double[]> stages = new List<double[]>();
            if (rjc1 + rjc2 + rjc3 + rjc4 + rjc5 > 0)
            {
                stages.Add(new[] { rjc1, cjc1 });
                stages.Add(new[] { rjc2, cjc2 });
                stages.Add(new[] { rjc3, cjc3 });
                stages.Add(new[] { rjc4, cjc4 });
                stages.Add(new[] { rjc5, cjc5 });
            }
            else
            {
                stages.Add(new[] { rthjc, cthjc });
            }
            stages.Add(new[] { rthch, cthch });
            stages.Add(new[] { rthha, cthha });
            stages.RemoveAll(s => s[0] <= 0);

            bool Fits(double i)
            {
                double peak = PeakRise(i, parts, stages, vto, rt, out double startRise, out double heatsinkRise);
                return ambient + peak <= tj && (dtjmax == 0 || startRise <= dtjmax)
                    && (dtlimit == 0 || heatsinkRise <= dtlimit);
            }

            double low = 0, high = maxCurrent;
            if (Fits(high))
            {
                low = high;
            }
            while (high - low > 0.01)
            {
                double mid = (low + high) / 2;
                if (Fits(mid))
                {
                    low = mid;
                }
                else
                {
                    high = mid;
                }
            }
            double flc = Math.Min(low * adjust_ratio, flcLimit);
            if (ambient > 40)
            {
                flc = Math.Min(flc, Busbar_Carry_Limit
                    + (prcnt100_60c_busbar_carry_limit - Busbar_Carry_Limit) * (ambient - 40) / 20);
            }
            PowerResult = Dissipated(flc, parts, ref_power, vto, rt, period);
            PowerResultSelectModel = Dissipated(maxCurrent, parts, ref_power, vto, rt, period);
            return flc;
        }

        /// <summary>
        /// Power dissipated (W) for the duty: sets PowerResult at flc and PowerResultSelectModel
        /// at motorFlc, returns PowerResult. Arguments 7 to 21, 23, 24, 27 and 28 are not used.
        /// </summary>
        public double calculatePowerDissipated(double ref_power, double startTime, double stopTime,
            double timeBetweenEvents, double startRatio, double stop_scale_factor, double ambient,
            double rthjc, double cthjc, double rthch, double cthch, double rthha, double cthha,
            double vto, double rt, double tj, double adjust_ratio, double dtlimit, double dtjmax,
            double unused1, double unused2, double motorFlc, bool unused3, string modelName,
            double flc, double startsPerHour, int tabNumber, List<string> modelNames,
            double dutyCycle)
        {
            double period = 3600 / startsPerHour;
            List<double[]> parts = Parts(startTime, stopTime, timeBetweenEvents, startRatio,
                stop_scale_factor, period, dutyCycle);
            PowerResult = Dissipated(flc, parts, ref_power, vto, rt, period);
            PowerResultSelectModel = Dissipated(motorFlc, parts, ref_power, vto, rt, period);
            return PowerResult;
        }

        /// <summary>Idle time (s) of one period: 3600 / startsPerHour x (100 - dutyCycle) / 100.</summary>
        public double CalculateOffTime(double dutyCycle, double startsPerHour)
        {
            return 3600 / startsPerHour * (100 - dutyCycle) / 100;
        }

        /// <summary>The IEC 60947-4-2 rating code at flc: AC53b when bypassed, else AC53a.</summary>
        public string GetIECResult(double flc)
        {
            if (Bypassed)
            {
                return $"{flc:F1}A: AC53b {StartRatio:F1}-{StartTime}:{3600 / StartFrequency - StartTime}";
            }
            return $"{flc:F1}A: AC53a {StartRatio:F1}-{StartTime}:{DutyCycle}-{StartFrequency}";
        }

        /// <summary>Altitude derating: 1 % per 100 m above 1000 m.</summary>
        public double calc_derating(double flc)
        {
            return Altitude > 1000 ? flc * (1 - (Altitude - 1000) / 10000) : flc;
        }

        /// <summary>The number in text ("." or "," as decimal separator), rounded up.</summary>
        public int convert_to_whole_number(string text)
        {
            return (int)Math.Ceiling(double.Parse(text.Replace(',', '.'), CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Continuous-duty maximum FLC: the current whose power through rthjc + rthch + rthha
        /// raises the junction from AmbientTemp to tj, times adjust_ratio.
        /// </summary>
        public double calc_max_flc(int type, double vto, double rt, double rthjc, double rthch,
            double av_current, double rms_current, double rthha, double mass, double tj,
            double flc, bool inline, double adjust_ratio)
        {
            double power = (tj - AmbientTemp) / (rthjc + rthch + rthha);
            double a = 0.9 * vto;
            return (Math.Sqrt(a * a + 4 * rt * power) - a) / (2 * rt) * adjust_ratio;
        }

        /// <summary>pd x flc (W) as text with one decimal.</summary>
        public string GetPowerResult(double pd, double flc)
        {
            return (pd * flc).ToString("F1");
        }

        /// <summary>Power (W) of one phase carrying a sine current i (A rms).</summary>
        private static double Power(double i, double vto, double rt)
        {
            return 0.9 * vto * i + rt * i * i;
        }

        /// <summary>
        /// The parts of one duty period as {duration (s), current as a multiple of the FLC}:
        /// start, gap, stop, gap when bypassed with a stop time; else start, run (not bypassed
        /// only), stop, gap.
        /// </summary>
        private List<double[]> Parts(double startTime, double stopTime, double gap,
            double startRatio, double stopFactor, double period, double dutyCycle)
        {
            List<double[]> parts = new List<double[]> { new[] { startTime, startRatio } };
            double run = period * dutyCycle / 100 - startTime - stopTime;
            if (Bypassed && stopTime > 0)
            {
                parts.Add(new[] { gap, 0.0 });
            }
            if (!Bypassed && run > 0)
            {
                parts.Add(new[] { run, 1.0 });
            }
            if (stopTime > 0)
            {
                parts.Add(new[] { stopTime, stopFactor });
            }
            parts.Add(new[] { gap, 0.0 });
            return parts;
        }

        /// <summary>ref_power + 3 x (energy of one phase in one period) / period (W).</summary>
        private static double Dissipated(double flc, List<double[]> parts, double refPower,
            double vto, double rt, double period)
        {
            double energy = 0;
            foreach (double[] part in parts)
            {
                energy += part[0] * Power(part[1] * flc, vto, rt);
            }
            return refPower + 3 * energy / period;
        }

        /// <summary>
        /// Periodic steady state of one phase at FLC i through the Foster stages {R, C}: the
        /// peak junction rise over ambient (K); also the junction rise during the start (the
        /// first part) and the peak rise of the last stage, the heatsink.
        /// </summary>
        private static double PeakRise(double i, List<double[]> parts, List<double[]> stages,
            double vto, double rt, out double startRise, out double heatsinkRise)
        {
            double[] sum = new double[parts.Count * Steps + 1];
            heatsinkRise = 0;
            foreach (double[] stage in stages)
            {
                double tau = stage[0] * stage[1];
                // Over one period theta(end) = a x theta(begin) + b; the steady state is b / (1 - a).
                double a = 1, b = 0;
                foreach (double[] part in parts)
                {
                    double e = Math.Exp(-part[0] / tau);
                    a *= e;
                    b = b * e + (1 - e) * Power(part[1] * i, vto, rt) * stage[0];
                }
                double theta = b / (1 - a);
                int k = 0;
                sum[k++] += theta;
                foreach (double[] part in parts)
                {
                    double target = Power(part[1] * i, vto, rt) * stage[0];
                    double begin = theta;
                    for (int j = 1; j <= Steps; j++)
                    {
                        theta = target + (begin - target) * Math.Exp(-part[0] * j / Steps / tau);
                        sum[k++] += theta;
                        if (stage == stages[stages.Count - 1])
                        {
                            heatsinkRise = Math.Max(heatsinkRise, theta);
                        }
                    }
                }
            }
            startRise = sum[Steps] - sum[0];
            double peak = 0;
            foreach (double s in sum)
            {
                peak = Math.Max(peak, s);
            }
            return peak;
        }
    }
}
