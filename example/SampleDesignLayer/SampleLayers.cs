using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;


// Sample layers for the example's LayerPanel. The assembly's file name, SampleDesignLayer.dll,
// contains "DesignLayer.dll", so LayerEditorWindow offers these classes.
namespace SampleDesignLayer
{
	/// <summary>
	/// Names the panel's type by its short name and paints a frame.
	/// </summary>
	public class FrameLayer : BaseLayerImpl
	{
		public FrameLayer()
		{
			AddSupporControlType("LayerPanel");
		}
		protected override void InitUI(Control control)
		{
		}
		protected override void PaintUI(Graphics graphics, Control control)
		{
			using (Pen pen = new Pen(Color.RoyalBlue, 6))
			{
				graphics.DrawRectangle(pen, 3, 3, control.Width - 7, control.Height - 7);
			}
		}
	}

	/// <summary>
	/// Names the panel's type by its full name and paints a diagonal.
	/// </summary>
	public class DiagonalLayer : BaseLayerImpl
	{
		public DiagonalLayer()
		{
			AddSupporControlType("LayerEditorSample.LayerPanel");
		}
		protected override void InitUI(Control control)
		{
		}
		protected override void PaintUI(Graphics graphics, Control control)
		{
			using (Pen pen = new Pen(Color.Crimson, 4))
			{
				graphics.DrawLine(pen, 0, 0, control.Width, control.Height);
			}
		}
	}

	/// <summary>
	/// Gives the control an elliptical region.
	/// </summary>
	public class RoundLayer : BaseLayerImpl
	{
		public RoundLayer()
		{
			AddSupporControlType("LayerPanel");
		}
		protected override void InitUI(Control control)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddEllipse(0, 0, control.Width, control.Height);
			control.Region = new Region(path);
		}
		protected override void PaintUI(Graphics graphics, Control control)
		{
		}
	}

	/// <summary>
	/// Supports only TextBox, so the editor does not offer it for a LayerPanel.
	/// </summary>
	public class TextBoxLayer : BaseLayerImpl
	{
		public TextBoxLayer()
		{
			AddSupporControlType("TextBox");
		}
		protected override void InitUI(Control control)
		{
		}
		protected override void PaintUI(Graphics graphics, Control control)
		{
			graphics.Clear(Color.Yellow);
		}
	}
}
