using System;
using System.Drawing;
using System.Windows.Forms;
using SampleDesignLayer;


// Stand-in for the forms designer: a PropertyGrid shows the panel's properties, and its "..."
// button on LayerList calls DesignLayerEditor as the designer would.
namespace LayerEditorSample
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			LayerPanel panel = new LayerPanel { Name = "layerPanel1", Location = new Point(12, 12), Size = new Size(160, 160), BackColor = Color.White };
			panel.AddLayer(new FrameLayer());
			PropertyGrid grid = new PropertyGrid { Location = new Point(190, 12), Size = new Size(320, 500), SelectedObject = panel };
			Form form = new Form { Text = "LayerEditorSample", ClientSize = new Size(524, 524) };
			form.Controls.Add(panel);
			form.Controls.Add(grid);
			Application.Run(form);
		}
	}
}
