using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace WinStartLibrary
{
    /// <summary>
    /// Reads the program's data files from the Data folder beside the executable: the database
    /// (WinStart.xml) with the distributor and its products, and the text table
    /// (WinStartText.txt) that gives every user interface text in each language.
    /// </summary>
    public class FileManager
    {
        public const string ApplicationName = "WinStart";

        private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        private static CultureInfo uiCulture = CultureInfo.CurrentUICulture;
        private static string[] languages;
        private static Dictionary<string, string[]> texts;

        private XElement database;

        /// <summary>The distributor read by LoadDatabase.</summary>
        public DistributorRecord DistributorData;

        /// <summary>Sets the culture whose column of the text table GetString answers from.</summary>
        public static void SetUICulture(CultureInfo culture)
        {
            uiCulture = culture;
        }

        /// <summary>
        /// The text of a key in the column of the UI culture (its exact name, else its two-letter
        /// language, else English). An unknown key throws KeyNotFoundException.
        /// </summary>
        public static string GetString(string key)
        {
            LoadTextTable();
            int column = Array.IndexOf(languages, uiCulture.Name);
            if (column < 0)
            {
                column = Array.IndexOf(languages, uiCulture.TwoLetterISOLanguageName);
            }
            if (column < 0)
            {
                column = Array.IndexOf(languages, "en");
            }
            return texts[key][column];
        }

        /// <summary>The cultures of the text table's language columns.</summary>
        public List<CultureInfo> GetLanguageCultureList()
        {
            LoadTextTable();
            return languages.Select(name => new CultureInfo(name)).ToList();
        }

        private static void LoadTextTable()
        {
            if (texts != null)
            {
                return;
            }
            string[] lines = File.ReadAllLines(Path.Combine(DataFolder, "WinStartText.txt"));
            languages = lines[0].Split('\t').Skip(1).ToArray();
            Dictionary<string, string[]> table = new Dictionary<string, string[]>();
            foreach (string line in lines.Skip(1))
            {
                string[] fields = line.Split('\t');
                table[fields[0]] = fields.Skip(1).ToArray();
            }
            texts = table;
        }

        /// <summary>
        /// Reads Data/WinStart.xml and its distributor. A missing or unreadable file shows an error
        /// and returns false.
        /// </summary>
        public bool LoadDatabase()
        {
            try
            {
                database = XElement.Load(Path.Combine(DataFolder, "WinStart.xml"));
                DistributorData = (DistributorRecord)Read(typeof(DistributorRecord), database.Element("Distributor"));
                return true;
            }
            catch (Exception error)
            {
                WinStartMessage.ShowError("The database " + Path.Combine(DataFolder, "WinStart.xml") + " could not be read: " + error.Message);
                return false;
            }
        }

        /// <summary>The product records of the database, in file order.</summary>
        public ProductRecord[] LoadProducts()
        {
            ProductRecord[] products = database.Elements("Product").Select(e => (ProductRecord)Read(typeof(ProductRecord), e)).ToArray();
            foreach (ProductRecord product in products)
            {
                foreach (ModelRecord model in product.ModelList ?? new ModelRecord[0])
                {
                    model.DstrbtrProductName = product.ProductName;
                }
            }
            return products;
        }

        /// <summary>The distributor's icon, or null when it has none.</summary>
        public Icon GetDistributorIcon()
        {
            return DistributorData.Icon.Length > 0 ? new Icon(Path.Combine(DataFolder, DistributorData.Icon)) : null;
        }

        /// <summary>
        /// Builds a record from an element: each attribute and child element fills the field of
        /// the same name; repeated child elements fill a list or an array.
        /// </summary>
        private static object Read(Type type, XElement element)
        {
            if (type == typeof(string) || type == typeof(CultureInfo))
            {
                return Parse(type, element.Value);
            }
            object record = Activator.CreateInstance(type);
            foreach (XAttribute attribute in element.Attributes())
            {
                FieldInfo field = type.GetField(attribute.Name.LocalName);
                field.SetValue(record, Parse(field.FieldType, attribute.Value));
            }
            foreach (IGrouping<string, XElement> children in element.Elements().GroupBy(e => e.Name.LocalName))
            {
                FieldInfo field = type.GetField(children.Key);
                Type fieldType = field.FieldType;
                if (fieldType.IsArray || fieldType.IsGenericType)
                {
                    Type itemType = fieldType.IsArray ? fieldType.GetElementType() : fieldType.GetGenericArguments()[0];
                    IList items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
                    foreach (XElement child in children)
                    {
                        items.Add(Read(itemType, child));
                    }
                    if (fieldType.IsArray)
                    {
                        Array array = Array.CreateInstance(itemType, items.Count);
                        items.CopyTo(array, 0);
                        items = array;
                    }
                    field.SetValue(record, items);
                }
                else
                {
                    field.SetValue(record, Read(fieldType, children.First()));
                }
            }
            return record;
        }

        private static object Parse(Type type, string text)
        {
            if (type == typeof(Image))
            {
                return text.Length == 0 ? null : Image.FromFile(Path.Combine(DataFolder, text));
            }
            if (type == typeof(int[]))
            {
                return text.Split(',').Select(value => int.Parse(value, CultureInfo.InvariantCulture)).ToArray();
            }
            if (type == typeof(CultureInfo))
            {
                return new CultureInfo(text);
            }
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }
    }
}
