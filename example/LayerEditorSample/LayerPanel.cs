/*
 * Keeps a panel's design layers in a LayerContainer and paints them on itself. AddLayer,
 * RemoveLayer and ReplaceLayer pass through to the container and then invalidate the panel, so
 * OnPaint redraws the enabled layers in list order. LayerList is the value the designer's editor
 * reads and writes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;


namespace LayerEditorSample
{
	/// <summary>
	/// The caller's control: its layers live in a LayerContainer and are painted in list order.
	/// </summary>
	public class LayerPanel : Panel, ISupportLayer
	{
		private readonly LayerContainer _container = new LayerContainer();

		[Editor(typeof(DesignLayerEditor), typeof(UITypeEditor))]
		public List<IBaseDesignLayer> LayerList
		{
			get
			{
				return _container.LayerList;
			}
			set
			{
				// The list is stored first, and then each layer set from the editor is initialized
				// on this panel.
				_container.LayerList = value;
				foreach (IBaseDesignLayer layer in value)
				{
					layer.InitUIImpl(this);
				}
			}
		}

		public bool AddLayer(IBaseDesignLayer layer)
		{
			// A layer the container refuses is neither initialized nor repainted.
			if (!_container.AddLayer(layer, this))
			{
				return false;
			}
			layer.InitUIImpl(this);
			Invalidate();
			return true;
		}

		public bool RemoveLayer(IBaseDesignLayer layer)
		{
			bool removed = _container.RemoveLayer(layer);
			Invalidate();
			return removed;
		}

		public bool ReplaceLayer(string targetLayerName1, string targetLayerName2)
		{
			bool replaced = _container.ReplaceLayer(targetLayerName1, targetLayerName2);
			Invalidate();
			return replaced;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			foreach (IBaseDesignLayer layer in _container.LayerList)
			{
				if (layer.EnableLayer)
				{
					layer.PaintUIImpl(e.Graphics, this);
				}
			}
		}
	}
}
