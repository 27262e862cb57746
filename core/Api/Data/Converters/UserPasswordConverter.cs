/*
 * Masks user passwords: conversion to string yields three asterisks whatever the value, while
 * other destination types and all parsing stay with the inherited UserConverter.
 */
using Taldetec.Api.Common.Attributes;
using System;
using System.ComponentModel;
using System.Globalization;

namespace Taldetec.Api.Data.Converters
{
    public class UserPasswordConverter : UserConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destinationType_)
        {
            if (destinationType_ == typeof(string))
            {
                return @"***";
            }
            return base.ConvertTo(context_, culture_, value_, destinationType_);
        }
    }
}
