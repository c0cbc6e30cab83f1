/*
 * Lets the designer's code serializer describe an IBaseDesignLayer as a call to its public
 * parameterless constructor. Conversion to InstanceDescriptor is claimed for every value, but
 * ConvertTo supplies one only when that constructor exists and passes all other cases to the base
 * converter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;


namespace CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface
{
	public class DesignLayerConverter : TypeConverter
	{
		
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// InstanceDescriptorに変換できるときのみ対応する
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}

			// typeof(InstanceDescriptor)以外への変換はBaseのメソッドに任せる
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// InstanceDescriptorへの変換
			if (destinationType == typeof(InstanceDescriptor) && value is IBaseDesignLayer)
			{
				ConstructorInfo ci = value.GetType().GetConstructor(new Type[] { });
				if (null != ci)
				{
					// The descriptor carries no arguments or property values, so only the
					// constructor call is emitted.
					return new InstanceDescriptor(ci, new Type[] { });
				}
			}

			// データの変換に失敗した場合は基底クラスの例外を起動させる
			return base.ConvertTo(context, culture, value, destinationType);
		}

	}
}
