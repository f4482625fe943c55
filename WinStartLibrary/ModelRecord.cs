namespace WinStartLibrary
{
    /// <summary>
    /// One starter model of a product line: its name, its build options and the thermal and
    /// current-limit data that the starter calculations read. Values come from Data/WinStart.xml.
    /// </summary>
    public class ModelRecord
    {
        public string ModelName;
        /// <summary>Name of the product line the model belongs to.</summary>
        public string DstrbtrProductName;
        public bool InternalBypass;
        public bool SixWire;

        // Maximum current of the model (A) and the limits that cap the settable FLC.
        public double max_current;
        public double max_allowed_flc_from_limits;
        public double max_allowed_flc_nonbypass;
        public double bypass_overload_limit;
        public double scr_risk_factor;
        public double itsm_limit;
        public double bypass_carry_limit;
        public double busbar_carry_limit;
        public double busbar_carry_limit_externally_bypass;
        public double prcnt100_60c_busbar_carry_limit;

        // Power: fixed losses (W), thyristor threshold voltage (V) and slope resistance (ohm).
        public double ref_power;
        public double vto;
        public double rt;
        public double stop_scale_factor;
        public double adjust_ratio;

        // Thermal path: resistances (K/W) and capacities (J/K), limits (degrees C, K).
        public double rthjc;
        public double cthjc;
        public double rthch;
        public double cthch;
        public double rthha;
        public double cthha;
        public double rjc1, rjc2, rjc3, rjc4, rjc5;
        public double cjc1, cjc2, cjc3, cjc4, cjc5;
        public double tj;
        public double dtlimit;
        public double dtjmax;

        // Data for the continuous-duty estimate.
        public double av_current;
        public double rms_current;
        public double mass;
        public double pd;
    }
}
