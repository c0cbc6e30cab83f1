/*
 * Opens a modal layer-editing dialog when the designer edits a property that holds a
 * List<IBaseDesignLayer> on a Control. EditValue passes the current list and the edited control to
 * LayerEditorWindow. On OK it returns the window's list as the new value and repaints the control;
 * in every other case it hands back the incoming value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;


namespace CALVETIX.DALTEDOR.JalnoVio.LayerInterface
{
	public class DesignLayerEditor : UITypeEditor
	{
		public DesignLayerEditor()
		{
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context.Instance == null)
			{
				return value as List<IBaseDesignLayer>;
			}
			// A fresh instance of the edited object's type is created only to test whether that
			// type is a Control; other objects get no dialog.
			if (!(Activator.CreateInstance(context.Instance.GetType()) is Control))
			{
				return value as List<IBaseDesignLayer>;
			}

			IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			// The dialog needs both an editor service and a value of the list type. A value of any
			// other type gets a warning asking for the library to be referenced as a file, and is
			// returned as it was.
			if (service != null || !(value is List<IBaseDesignLayer>))
			{
				if (value is List<IBaseDesignLayer>)
				{
					if (context.Instance is Control)
					{
						using (LayerEditorWindow window = new LayerEditorWindow(value as List<IBaseDesignLayer>, context.Instance as Control))
						{
							if (window != null && DialogResult.OK == service.ShowDialog(window))
							{
								Control control = context.Instance as Control;
								if (control != null)
								{
									// Clearing Region removes any clipping shape on the control
									// before it is invalidated and repainted.
									control.Region = null;
									control.Invalidate();
								}
								// The returned list is the preview's list, which becomes the property's new
								// value. It is read before the using block disposes the window and its preview.
								return window.SelectLayerList;
							}
						}
					}
				}
				else
				{
					MessageBox.Show("このダイアログが出ている場合は、LayerInterface.dllをプロジェクト参照している可能性があります。\nLayerInterface.dllはファイル参照にしてください。\nそうしないとプロジェクトをリビルドする度にこの問題が発生します。", "Visual Studioを再起動してください。", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return value;
				}
			}
			return value as List<IBaseDesignLayer>;
		}
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return false;
		}
	}
}
