/*
 * Holds one value node of a device, with node, parent, category and device references, a key, up
 * to two values each with its own validity flag, a name, unit, locale and display flags. The four
 * constructors differ in two ways: whether a node id is given (otherwise 0) and whether a second
 * value is given (otherwise null and marked invalid). All of them go through InitInstance.
 * InitInstance also ties the hidden flag to the debug flag. ToString builds a compact text that
 * adds the second value and the unit only when they hold non-blank text.
 */
using System;

namespace Taldetec.Api.Device.BusinessObjects
{
    /// <summary>
    /// §47 TABELLE B-45
    /// </summary>
    public class Udfs: BusinessObject
    {
        public Udfs(int udfKnotenId_, int udfKnotenParentId_, int catId_, int devId_, string udfKnotenKey_, 
                    string udfKnotenValue_, string udfName_, string udfMeasureUnit_, bool isValueValid_, 
                    string udfLocale_, bool isReadOnly_, int devDataType_, bool isUndefined_, bool isHidden_= false, bool isDebugValue_ = false)
        {
            // Single-value form: VALUE2 is stored as null with UdfValidValue2 false, so ToString
            // never shows it.
            InitInstance(udfKnotenId_, udfKnotenParentId_, catId_, devId_, udfKnotenKey_, udfKnotenValue_,
                         isValueValid_, null, false, udfName_, udfMeasureUnit_, udfLocale_, isReadOnly_, 
                         devDataType_, isUndefined_, isHidden_, isDebugValue_);
        }

        /// <summary>
        /// Same as the single-value form above, but UdfKnotenID is 0.
        /// </summary>
        public Udfs(int udfKnotenParentId_, int catId_, int devId_, string udfKnotenKey_, 
                    string udfKnotenValue_, string udfName_, string udfMeasureUnit_, bool isValueValid_, 
                    string udfLocale_, bool isReadOnly_, int devDataType_, bool isUndefined_, bool isHidden_ = false, bool isDebugValue_ = false)
        {
            InitInstance(0, udfKnotenParentId_, catId_, devId_, udfKnotenKey_, udfKnotenValue_,
                         isValueValid_, null, false, udfName_, udfMeasureUnit_, udfLocale_, isReadOnly_, 
                         devDataType_, isUndefined_, isHidden_, isDebugValue_);
        }

        /// <summary>
        /// In the two-value forms isValueValid_ follows the first value directly, while in the
        /// single-value forms it follows udfMeasureUnit_. A caller switching between overloads must
        /// reorder these arguments.
        /// </summary>
        public Udfs(int udfKnotenId_, int udfKnotenParentId_, int catId_, int devId_, string udfKnotenKey_, 
                    string udfKnotenValue_, bool isValueValid_, string udfKnotenValue2_, bool isValue2Valid_,
                    string udfName_, string udfMeasureUnit_, string udfLocale_, bool isReadOnly_, int devDataType_,
                    bool isUndefined_, bool isHidden_= false, bool isDebugValue_ = false)
        {
            InitInstance(udfKnotenId_, udfKnotenParentId_, catId_, devId_, udfKnotenKey_, udfKnotenValue_,
                         isValueValid_, udfKnotenValue2_, isValue2Valid_, udfName_, udfMeasureUnit_, udfLocale_, isReadOnly_, 
                         devDataType_, isUndefined_, isHidden_, isDebugValue_);
        }

        public Udfs(int udfKnotenParentId_, int catId_, int devId_, string udfKnotenKey_, 
                    string udfKnotenValue_, bool isValueValid_, string udfKnotenValue2_, bool isValue2Valid_,
                    string udfName_, string udfMeasureUnit_, string udfLocale_, bool isReadOnly_, 
                    int devDataType_, bool isUndefined_, bool isHidden_= false, bool isDebugValue_ = false)
        {
            // Two-value form without a node id, so UdfKnotenID is 0.
            InitInstance(0, udfKnotenParentId_, catId_, devId_, udfKnotenKey_, udfKnotenValue_,
                         isValueValid_, udfKnotenValue2_, isValue2Valid_, udfName_, udfMeasureUnit_, udfLocale_, 
                         isReadOnly_, devDataType_, isUndefined_, isHidden_, isDebugValue_);
        }

        private void InitInstance(int udfKnotenId_, int udfKnotenParentId_, int catId_, int devId_, 
                                  string udfKnotenKey_, string udfKnotenValue_, bool isValueValid_,
                                  string udfKnotenValue2_, bool isValue2Valid_, string udfName_, 
                                  string udfMeasureUnit_, string udfLocale_, bool isReadOnly_, 
                                  int devDataType_, bool isUndefined_, bool isHidden_,
                                  bool isDebugValue_ = false)
        {
            UdfKnotenID = udfKnotenId_;
            KnotenParentID = udfKnotenParentId_;
            CatID = catId_;
            DevID = devId_;

            UdfKnotenKey = udfKnotenKey_;
            UdfKnotenValue = udfKnotenValue_;
            // UdfValid belongs to VALUE1 only; VALUE2 has its own flag below.
            UdfValid = isValueValid_;

            UdfKnotenValue2 = udfKnotenValue2_;
            UdfValidValue2 = isValue2Valid_;

            UdfName = udfName_;
            UdfMeasureUnit = udfMeasureUnit_;

            UdfLocale = udfLocale_;
            UdfReadOnly = isReadOnly_;
            DataType = devDataType_;
            UdfUndefined = isUndefined_;     
            IsDebugValue = isDebugValue_;
            // A debug value is always hidden: for example, isHidden_ false and isDebugValue_ true
            // give UdfHidden true. This link holds only here, so setting IsDebugValue or UdfHidden
            // later changes just that one property.
            UdfHidden = isHidden_ | isDebugValue_;
        }
        
        /// <summary>
        /// Plain references to the device, the parent node and this node, stored without any check.
        /// </summary>
        public int DevID { get; set; }

        public int KnotenParentID { get; set; }

        public int UdfKnotenID { get; set; }

        /// <summary>
        /// Datentyp, kann für die Typisierung behilflich sein
        /// </summary>
        public int DataType { get; set; }

        /// <summary>
        /// Kategorienummer dieses Udfs
        /// </summary>
        public int CatID { get; set; }

        /// <summary>
        /// Udf Name
        /// </summary>
        public string UdfName { get; set; }

        /// <summary>
        /// Key als String
        /// </summary>
        public string UdfKnotenKey { get; set; }

        /// <summary>
        /// Wert dieses Knotens (VALUE1)
        /// </summary>
        public string UdfKnotenValue { get; set; }

        /// <summary>
        /// Validity of VALUE1; when false, ToString appends "-Invalid" to it.
        /// </summary>
        public bool UdfValid { get; set; }

        /// <summary>
        /// Wert dieses Knotens (VALUE2)
        /// </summary>
        public string UdfKnotenValue2 { get; set; }

        /// <summary>
        /// Validity of VALUE2; it appears in ToString only when VALUE2 itself is shown.
        /// </summary>
        public bool UdfValidValue2 { get; set; }
        
        /// <summary>
        /// Messeinheit für diesen Wert
        /// </summary>
        public string UdfMeasureUnit { get; set; }

        /// <summary>
        /// Zeigt an, dass der Wert undefiniert ist
        /// </summary>
        public bool UdfUndefined { get; set; }

        /// <summary>
        /// Nur [Gerätefach-] Variablen (Kategorie B) sind änderbar! TRUE --> 'Read-Only' FALSE --> 'änderbar'
        /// </summary>
        public bool UdfReadOnly { get; set; }

        /// <summary>
        /// Zeigt an, dass der Wert ausgeblendet ist
        /// </summary>
        public bool UdfHidden { get; set; }
        
        /// <summary>
        /// Locale dieses Knotens
        /// </summary>
        public string UdfLocale { get; set; }

        /// <summary>
        /// UdfHidden = UdfHidden | IsDebugValue;
        /// </summary>
        public bool IsDebugValue { get; set; }

        public override string ToString()
        {
            // Example: name "Temp", key "3", value "21" gives "Temp=3:21" when valid and
            // "Temp=3:21-Invalid" when invalid; null parts come out as empty text.
            string strRetVal = string.Format("{0}={1}:{2}{3}", UdfName, UdfKnotenKey, UdfKnotenValue, 
                                             UdfValid ? string.Empty: "-Invalid");

            // VALUE2 is added only when it has non-blank text; for instance "22" with
            // UdfValidValue2 false adds ":22-Invalid".
            if (! string.IsNullOrWhiteSpace(UdfKnotenValue2))
            {
                strRetVal += string.Format(":{0}{1}", UdfKnotenValue2,
                                                      UdfValidValue2 ? string.Empty : "-Invalid");
            }

            if (! string.IsNullOrWhiteSpace(UdfMeasureUnit))
            {
                // The unit follows after one space, e.g. "Temp=3:21 °C".
                strRetVal += " " + UdfMeasureUnit;
            }

            return strRetVal;
        }
    }
}
