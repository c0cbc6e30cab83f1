/*
 * Drives DesignLayerEditor.EditValue through Designer, which serves both as the type descriptor
 * context and as the editor service. Designer's ShowDialog shows the editor's window and passes it
 * to a per-test script. The script selects rows, clicks buttons by control name and returns the
 * dialog result. The tests check which layers are offered, and the order and z-orders returned on
 * OK. They also check that Cancel returns the first list untouched and that no dialog opens
 * without an instance or an editor service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;
using LayerEditorSample;
using SampleDesignLayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LayerInterface.Tests
{
	public class DesignLayerEditorTests
	{
		[Fact]
		public void OkReturnsTheLayersChosenAndOrderedInTheDialog()
		{
			LayerPanel panel = new LayerPanel();
			panel.AddLayer(new FrameLayer());
			panel.AddLayer(new RoundLayer());
			string[] offered = null;
			string[] offeredAfterRemove = null;
			Designer designer = new Designer(panel, window =>
			{
				// Only DiagonalLayer is offered, because FrameLayer and RoundLayer are already
				// chosen and TextBoxLayer supports only TextBox.
				offered = Rows(window, "selectableLayerListView");
				Press(window, "selectableLayerListView", "DiagonalLayer", "addButton");
				Press(window, "selectedLayerListView", "RoundLayer", "removeButton");
				// Removing RoundLayer makes it selectable again, while DiagonalLayer, now chosen,
				// drops out of the offer.
				offeredAfterRemove = Rows(window, "selectableLayerListView");
				Press(window, "selectableLayerListView", "RoundLayer", "addButton");
				// Traced selected order: after the remove it is Frame, Diagonal; adding Round
				// gives Frame, Diagonal, Round; Round up gives Frame, Round, Diagonal; Frame down
				// gives Round, Frame, Diagonal.
				Press(window, "selectedLayerListView", "RoundLayer", "upButton");
				Press(window, "selectedLayerListView", "FrameLayer", "downButton");
				return DialogResult.OK;
			});

			List<IBaseDesignLayer> result = (List<IBaseDesignLayer>)new DesignLayerEditor().EditValue(designer, designer, panel.LayerList);

			Assert.Equal(new[] { "DiagonalLayer" }, offered);
			Assert.Equal(new[] { "RoundLayer" }, offeredAfterRemove);
			Assert.Equal(new[] { "RoundLayer", "FrameLayer", "DiagonalLayer" }, result.Select(layer => layer.LayerName));
			// Z-orders are renumbered from zero to match the final positions.
			Assert.Equal(new[] { 0, 1, 2 }, result.Select(layer => layer.LayerZOrder));
			Assert.Null(panel.Region);
		}

		[Fact]
		public void CancelReturnsTheFirstListUnchanged()
		{
			LayerPanel panel = new LayerPanel();
			panel.AddLayer(new FrameLayer());
			List<IBaseDesignLayer> first = panel.LayerList;
			Designer designer = new Designer(panel, window =>
			{
				Press(window, "selectableLayerListView", "DiagonalLayer", "addButton");
				return DialogResult.Cancel;
			});

			object result = new DesignLayerEditor().EditValue(designer, designer, first);

			// DiagonalLayer was added in the dialog, yet on Cancel the same list comes back still
			// holding only FrameLayer.
			Assert.Same(first, result);
			Assert.Equal(new[] { "FrameLayer" }, first.Select(layer => layer.LayerName));
		}

		[Fact]
		public void WithoutInstanceOrEditorServiceTheValueComesBackWithoutADialog()
		{
			List<IBaseDesignLayer> value = new List<IBaseDesignLayer> { new FrameLayer() };
			// Each script throws, so opening a dialog here fails the test.
			Designer noInstance = new Designer(null, window => { throw new InvalidOperationException("no dialog expected"); });
			Designer panelContext = new Designer(new LayerPanel(), window => { throw new InvalidOperationException("no dialog expected"); });

			Assert.Same(value, new DesignLayerEditor().EditValue(noInstance, noInstance, value));
			// A ServiceContainer with nothing registered yields no editor service.
			Assert.Same(value, new DesignLayerEditor().EditValue(panelContext, new ServiceContainer(), value));
		}

		private static string[] Rows(Form window, string listName)
		{
			ListView list = (ListView)window.Controls.Find(listName, false)[0];
			return list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
		}

		/// <summary>
		/// Selects the row that shows the layer, then clicks the button, as the user would.
		/// </summary>
		private static void Press(Form window, string listName, string layerName, string buttonName)
		{
			ListView list = (ListView)window.Controls.Find(listName, false)[0];
			foreach (ListViewItem item in list.Items)
			{
				// Exactly the named row ends up selected, and every other row is cleared.
				item.Selected = item.Text == layerName;
			}
			((Button)window.Controls.Find(buttonName, false)[0]).PerformClick();
		}

		/// <summary>
		/// The forms designer's part: the edited control's context, and the editor service whose
		/// ShowDialog hands the editor's window to the test.
		/// </summary>
		private class Designer : ITypeDescriptorContext, IWindowsFormsEditorService
		{
			private readonly Func<Form, DialogResult> _dialog;

			public Designer(object instance, Func<Form, DialogResult> dialog)
			{
				Instance = instance;
				_dialog = dialog;
			}

			public object Instance { get; }
			public IContainer Container => null;
			public PropertyDescriptor PropertyDescriptor => null;
			public bool OnComponentChanging() => true;
			public void OnComponentChanged()
			{
			}
			/// <summary>
			/// Only the editor service is answered; every other request gets null.
			/// </summary>
			public object GetService(Type serviceType) => serviceType == typeof(IWindowsFormsEditorService) ? this : null;
			public DialogResult ShowDialog(Form dialog)
			{
				// Shown, as a modal dialog would be, so that its buttons take clicks.
				dialog.Show();
				try
				{
					return _dialog(dialog);
				}
				finally
				{
					// The window is hidden in finally, so a script that throws does not leave it
					// showing.
					dialog.Hide();
				}
			}
			public void DropDownControl(Control control)
			{
			}
			public void CloseDropDown()
			{
			}
		}
	}
}
