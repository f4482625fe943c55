using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace WinStartLibrary
{
    /// <summary>
    /// A product line: its models, applications, dialog values, voltage ranges, tab order,
    /// tooltip and images.
    /// </summary>
    public class ProductRecord
    {
        public string ProductName;
        public ModelRecord[] ModelList;
        public List<ApplicationRecord> Applications;
        public List<CultureInfo> ApplicationCultures;
        public List<ProductVoltageRange> ProductVoltages;
        public List<ProductTooltipText> ProductVoltages2_ToolTip;
        public List<string> CalcTabOrderList;
        public ProductImages ProductImages;
        public DialogValues MaxFLCDialogValues;
        public DialogValues SelectModelDialogValues;
    }

    /// <summary>A line voltage range (V ac) the product serves.</summary>
    public class ProductVoltageRange
    {
        public int VoltageMin;
        public int VoltageMax;
    }

    /// <summary>The tooltip of a product button: plain text, or a dlg_tooltip_ key.</summary>
    public class ProductTooltipText
    {
        public string VoltageMax2_ToolTip;
    }

    /// <summary>The images of a product: its three button states and its About tab picture.</summary>
    public class ProductImages
    {
        public bool ManualBtnPos;
        public Point ButtonPos;
        public Image DefaultButtonImage;
        public Image MouseOverButtonImage;
        public Image PressedButtonImage;
        public Image ProductImage;
    }

    /// <summary>Default, minimum and maximum of one dialog entry.</summary>
    public class DialogValue
    {
        public int Default;
        public int Min;
        public int Max;
    }

    /// <summary>The entries of one tab of the starter dialog.</summary>
    public class DialogValues
    {
        public DialogValue Altitude;
        public DialogValue AmbientTemp;
        public DialogValue DutyCycle;
        public DialogValue StartCurrent;
        public DialogValue StartTime;
        public DialogValue StartsPerHour;
        public DialogValue StopTime;
        public DialogValue MotorFLC;
        public DialogValue LineVoltage;
    }
}
