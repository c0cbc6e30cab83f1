/*
 * Contract for controls that hold layers: the layer list, plus add, remove and a z-order swap by
 * layer names.
 */
using System.Collections.Generic;


namespace CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface
{
	public interface ISupportLayer
	{
		List<IBaseDesignLayer> LayerList
		{
			get;
			set;
		}
		bool AddLayer(IBaseDesignLayer layer);
		bool RemoveLayer(IBaseDesignLayer layer);
		bool ReplaceLayer(string targetLayerName1, string targetLayerName2);
	}
}
