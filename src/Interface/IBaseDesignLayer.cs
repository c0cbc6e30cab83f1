/*
 * Contract for a layer that a supporting control initializes and paints, carrying a name, z-order,
 * group, enabled flag and the control type names it supports.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;



namespace CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface
{
	public interface IBaseDesignLayer
	{
		string LayerName { get; }
		string LayerFullName { get; }
		int LayerZOrder { get; set; }
		bool EnableLayer { get; set; }
		string GroupName { get; set; }
		List<string> SupportedType { get; }

		void InitUIImpl(Control control);

		void PaintUIImpl(Graphics graphics, Control control);
	}
}
