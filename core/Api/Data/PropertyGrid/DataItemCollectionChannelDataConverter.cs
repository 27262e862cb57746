/*
 * Lets a property grid show an IDataCollection as a one-line summary that expands into one child
 * row per item. It also turns typed-in text, DbString, int or decimal input into an int.
 * GetProperties builds the child rows that the base ExpandableObjectConverter displays, while
 * ConvertTo supplies the collapsed text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Api.Data.PropertyGrid {
//
// Converters
// 

// using IDataCollection
public class DataItemCollectionChannelDataConverter : ExpandableObjectConverter {
	#region Converter methods
	/// <summary>
	/// Adds string and DbString to whatever targets the base converter already accepts.
	/// </summary>
	public override bool CanConvertTo( ITypeDescriptorContext context_, Type destinationType_ ) {
		bool bCanConvert = base.CanConvertTo( context_, destinationType_ );

		if ( destinationType_ == typeof( string )  ||  destinationType_ == typeof( DbString ) )
			bCanConvert = true;

		return bCanConvert;
	}

	public override bool CanConvertFrom( ITypeDescriptorContext context_, Type sourceType_ ) {
		if ( sourceType_ == typeof( string )  ||  sourceType_ == typeof( DbString ) ) {
			return true;
		}
		else if ( sourceType_ == typeof( int ) )
			return true;

		return base.CanConvertFrom( context_, sourceType_ );
	}

	/// <summary>
	/// Any parse failure is swallowed and yields 0, so "abc" gives 0 while "12" gives 12;
	/// subclasses may override this parsing.
	/// </summary>
	protected virtual object GetValue( ITypeDescriptorContext context_, CultureInfo culture_, object value_ ) {
		int destValue = 0;
		try{
			destValue = Convert.ToInt32( value_, culture_ );
		}
		catch{}
		return destValue;
	}

	/// <summary>
	/// Any input type not listed below returns null rather than reaching the base converter.
	/// </summary>
	public override object ConvertFrom( ITypeDescriptorContext context_, CultureInfo culture_, Object value_ ) {
		object destValue = null;
		if ( value_ is string ) {
			destValue = GetValue( context_, culture_, value_ );
		}
		else if ( value_ is DbString ) {
			destValue = GetValue( context_, culture_, ((DbString)value_).Data );
		}
		else if ( value_ is int ) {
			destValue = value_;
		}
		else if ( value_ is decimal ) {
			// Convert.ToInt32 rounds a decimal to the nearest integer with ties to even, so 2.5
			// gives 2 and 3.5 gives 4; an out-of-range decimal throws here.
			destValue = Convert.ToInt32( value_ );
		}

		return destValue;
	}

	public override Object ConvertTo( ITypeDescriptorContext context_, CultureInfo culture_, Object value_, Type destType_ ) {
		if ( destType_ == typeof( System.String )  &&  value_ is IDataCollection ) {
			IDataCollection collection = value_ as IDataCollection;
			// A collection of three items shows as "Data count 3".
			return "Data count " + collection.Count.ToString();
		}
		else if ( destType_ == typeof( DbString ) && value_ != null ) {
			return value_.ToString();
		}
		
		return base.ConvertTo( context_, culture_, value_, destType_ );
	}
	#endregion // converter methods

	#region property methods
	public override bool GetPropertiesSupported( ITypeDescriptorContext context_ ) {
		return true;
	}

	/// <summary>
	/// Rows are named "data 1" to "data N" in collection order. A component that is not an
	/// IDataCollection yields an empty collection, and attrs_ is not used for filtering.
	/// </summary>
	public override PropertyDescriptorCollection GetProperties( ITypeDescriptorContext context_, object component_, Attribute[] attrs_ ) {
		var dataItemCollection = component_ as IDataCollection;
		var arrPropDescriptors = new ArrayList();
		if ( dataItemCollection != null ) {
			for ( int i = 0; i < dataItemCollection.Count; i++ )
				arrPropDescriptors.Add( new DataItemPropertyDescriptorRow( dataItemCollection, "data " + (i + 1), dataItemCollection[i],  false ) );
		}
		var propDescriptors = (PropertyDescriptor[])arrPropDescriptors.ToArray( typeof( PropertyDescriptor ) );
		var collProps = new PropertyDescriptorCollection( propDescriptors );

		return collProps;
	}
	#endregion // property methods
}

}
