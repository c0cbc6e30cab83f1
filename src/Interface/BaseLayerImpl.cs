/*
 * Abstract base for design layers that implements IBaseDesignLayer explicitly, so its members are
 * reached only through the interface. InitUIImpl and PaintUIImpl check for null and then call the
 * subclass hooks InitUI and PaintUI. The layer's name comes from its runtime type, and subclasses
 * declare the control types they support through AddSupporControlType. Designer code serialization
 * goes through DesignLayerConverter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface
{
	[Serializable]
	[System.ComponentModel.TypeConverter(typeof(DesignLayerConverter))]
	public abstract class BaseLayerImpl : IBaseDesignLayer
	{
		private int _layerZOreder;
		private readonly string _layerName;
		private readonly string _layerFullName;
		private string _groupeName;

		private bool _enableLayer = true;

		private List<string> _supportedType=new List<string>();

		public BaseLayerImpl()
		{
			// GetType() gives the concrete subclass, so every instance of one layer class shares a
			// name, and LayerContainer treats that name as the layer's identity.
			_layerName = GetType().Name;
			_layerFullName = GetType().FullName;
		}
		protected abstract void InitUI(Control control);
		protected abstract void PaintUI(Graphics graphics, Control control);
		/// <summary>
		/// These names are later matched against a control type's Name or FullName; repeats are
		/// ignored.
		/// </summary>
		protected void AddSupporControlType(string controlClassName)
		{
			if (!_supportedType.Contains(controlClassName))
			{
				_supportedType.Add(controlClassName);
			}
		}
		#region Interface Method
		string IBaseDesignLayer.LayerName
		{
			get { return _layerName; }
		}
		string IBaseDesignLayer.LayerFullName
		{
			get { return _layerFullName; }
		}
		int IBaseDesignLayer.LayerZOrder
		{
			get
			{
				return _layerZOreder;
			}
			set
			{
				_layerZOreder = value;
			}
		}
		string IBaseDesignLayer.GroupName
		{
			get
			{
				return _groupeName;
			}
			set
			{
				_groupeName = value;
			}
		}
		bool IBaseDesignLayer.EnableLayer
		{
			get
			{
				return _enableLayer;
			}
			set
			{
				_enableLayer = value;
			}
		}
		List<string> IBaseDesignLayer.SupportedType
		{
			get { return _supportedType; }
		}

		void IBaseDesignLayer.InitUIImpl(Control control)
		{
			if (control != null)
			{
				InitUI(control);
			}
		}

		void IBaseDesignLayer.PaintUIImpl(Graphics graphics, Control control)
		{
			if (graphics != null && control != null)
			{
				PaintUI(graphics, control);
			}
		}
		#endregion

	}
}
