using System.Linq;

namespace WinStartLibrary
{
    /// <summary>Answers questions about the products read from the database.</summary>
    public class ProductManager
    {
        private readonly ProductRecord[] products;

        public ProductManager(ProductRecord[] products)
        {
            this.products = products;
        }

        /// <summary>The product names, in file order.</summary>
        public string[] GetProductNames()
        {
            return products.Select(p => p.ProductName).ToArray();
        }

        public ProductRecord GetProduct(string name)
        {
            return products.FirstOrDefault(p => p.ProductName == name);
        }

        /// <summary>
        /// False when a product lacks what the windows rely on: a name with "[", a model, the
        /// values of both dialog tabs, a voltage range, the tab order, a tooltip, and for each
        /// application a name per application culture and four values of each kind.
        /// </summary>
        public bool ValidateProductData()
        {
            foreach (ProductRecord p in products)
            {
                bool valid = p.ProductName != null && p.ProductName.Contains("[")
                    && p.ModelList != null && p.ModelList.Length > 0
                    && ValidDialogValues(p.MaxFLCDialogValues) && ValidDialogValues(p.SelectModelDialogValues)
                    && p.ProductVoltages != null && p.ProductVoltages.Count > 0
                    && p.CalcTabOrderList != null && p.ProductVoltages2_ToolTip != null
                    && (p.Applications == null || (p.ApplicationCultures != null && p.Applications.Count > 0
                        && p.Applications.All(a => a.NameTranslations.Count == p.ApplicationCultures.Count
                            && a.StartTimeValues?.Length == 4 && a.StartCurrentValues?.Length == 4 && a.StopTimeValues?.Length == 4)));
                if (!valid)
                {
                    return false;
                }
            }
            return true;
        }

        private static bool ValidDialogValues(DialogValues values)
        {
            return values != null && new[] { values.Altitude, values.AmbientTemp, values.DutyCycle, values.StartCurrent,
                values.StartTime, values.StartsPerHour, values.StopTime, values.MotorFLC, values.LineVoltage }
                .All(v => v != null && v.Min <= v.Default && v.Default <= v.Max);
        }
    }
}
