/*
 * Turns a data item's value, and its optional second value, into strings for a UDF row together
 * with validity flags. Convert overwrites all four properties on each call, so one instance can be
 * reused and read right after each call. Each value is tried first as DbString and then as string
 * through the item's type converter. The second value also falls back to a converter looked up for
 * that value itself.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Device.Data.Access {
  using Exception = System.Exception;
  /// <summary>
  /// Helper class for UDF items to convert for database
  /// </summary>
  public class UdfDatabaseWriteConverter {
    /// <summary>
    /// A flag is true only if the item marks the value valid and its conversion succeeded.
    /// </summary>
    public bool IsValueValid { get; private set; }
    public bool IsValue2Valid { get; private set; }

    public string KnotenValue { get; private set; }
    public string KnotenValue2 { get; private set; }

    /// <summary>
    /// Converts the value to string
    /// </summary>
    public void Convert(DataItemValueBase dataItem_) {
      this.KnotenValue = string.Empty;
      this.IsValueValid = dataItem_.Valid;
      // When the item has no second value set, KnotenValue2 stays null and IsValue2Valid stays
      // false.
      this.KnotenValue2 = null;
      this.IsValue2Valid = false;
      //
      System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(dataItem_);
      object result = null;
      bool validConversion = false;

      //
      //convert first value
      //
      if (converter.CanConvertTo(typeof(DbString))) {
        // A conversion exception is swallowed and only causes the next fallback to run.
        try {
          result = UdfDatabaseWriteConverter.ConvertValueToDbString(converter, dataItem_);
          validConversion = true;
        } catch (Exception) {
          validConversion = false;
        }
      }
      if (!validConversion) {
        if (converter.CanConvertTo(typeof(string))) {
          try {
            result = converter.ConvertTo(dataItem_, typeof(string));
            validConversion = true;
          } catch (Exception) {
            validConversion = false;
          }
        }
      }

      //
      //store first value
      //
      if (validConversion) {
        // The result is kept only if it is a string; any other object leaves KnotenValue null. If
        // every attempt fails, KnotenValue stays empty and the value is marked invalid.
        this.KnotenValue = result as string;
      } else {
        this.IsValueValid = false;
      }

      //
      //convert second value
      //
      if (dataItem_.IsValue2Set) {
        validConversion = false;
        this.IsValue2Valid = dataItem_.Valid2;

        if (converter.CanConvertTo(typeof(DbString))) {
          try {
            result = converter.ConvertTo(dataItem_.Value2, typeof(DbString));
            validConversion = true;
          } catch (Exception) {
            validConversion = false;
          }
        }
        if (!validConversion) {
          if (converter.CanConvertTo(typeof(string))) {
            try {
              result = converter.ConvertTo(dataItem_.Value2, typeof(string));
              validConversion = true;
            } catch (Exception) {
              validConversion = false;
            }
          }
        }

        if (!validConversion) {
          // Last fallback: the item's converter could not handle Value2, so the converter for the
          // Value2 object itself is tried, again DbString first and then string.
          converter = System.ComponentModel.TypeDescriptor.GetConverter(dataItem_.Value2);
          if (converter.CanConvertTo(typeof(DbString))) {
            try {
              result = converter.ConvertTo(dataItem_.Value2, typeof(DbString));
              validConversion = true;
            } catch (Exception) {
              validConversion = false;
            }
          }
          if (!validConversion) {
            if (converter.CanConvertTo(typeof(string))) {
              try {
                result = converter.ConvertTo(dataItem_.Value2, typeof(string));
                validConversion = true;
              } catch (Exception) {
                validConversion = false;
              }
            }
          }
        }
        //
        //store second value
        //
        if (validConversion) {
          this.KnotenValue2 = result as string;
        } else {
          this.IsValue2Valid = false;
        }
      }
    }

    /// <summary>
    /// converts the given value into a db-specific string
    /// </summary>
    private static object ConvertValueToDbString(System.ComponentModel.TypeConverter converter_, DataItemValueBase diValue_) {
      object result;
      // A DoubleValueConverter receives the raw value instead of the item; other converters
      // receive the item itself.
      if (converter_ is DoubleValueConverter) {
        result = DoConvertForDoubleValueConverter(converter_, diValue_);
      } else {
        result = DoConvertStandard(converter_, diValue_);
      }
      return result;
    }

    private static object DoConvertForDoubleValueConverter(System.ComponentModel.TypeConverter converter_, DataItemValueBase diValue_) {
      object result = null;
      var valueConverter = converter_ as DoubleValueConverter;
      if (valueConverter != null) {
        // For DataItemTemperatureInteger, ItemValue is converted instead of Value.
        if (diValue_ is DataItemTemperatureInteger) {
          var diInt = diValue_ as DataItemTemperatureInteger;
          result = converter_.ConvertTo(diInt.ItemValue, typeof(DbString));
        } else {
          result = converter_.ConvertTo(diValue_.Value, typeof(DbString));
        }
      }
      return result;
    }

    private static object DoConvertStandard(System.ComponentModel.TypeConverter converter_, DataItemValueBase diValue_) {
      return converter_.ConvertTo(diValue_, typeof(DbString));
    }

  }
}
