/*
 * Keeps an ordered list of layers in which AddLayer lets each name appear at most once and each
 * layer's LayerZOrder equals its index. AddLayer appends a layer only if its supported types name
 * the control's type. The removal methods and ReplaceLayer change z-orders, then ResetZOrder sorts
 * by z-order and renumbers from zero, keeping list order and z-order in step. The list setter
 * replaces the list without renumbering.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
// ReSharper disable LoopCanBeConvertedToQuery

namespace CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface
{
	public class LayerContainer
	{
		private List<IBaseDesignLayer> _layerList;
		public List<IBaseDesignLayer> LayerList
		{
			get
			{
				return _layerList;
			}
			set
			{
				_layerList = value;
			}
		}

		public LayerContainer()
		{
			_layerList = new List<IBaseDesignLayer>();
		}
		public bool AddLayer(IBaseDesignLayer layer, Control control)
		{
			if (layer != null && control != null)
			{
				bool supported = false;
				foreach (string supportedType in layer.SupportedType)
				{
					if (supportedType.Equals(control.GetType().Name) || supportedType.Equals(control.GetType().FullName))
					{
						supported = true;
						break;
					}
				}
				if (!supported)
				{
					return false;
				}
				foreach (IBaseDesignLayer item in _layerList)
				{
					if (item.LayerName.Equals(layer.LayerName))
					{
						return false;
					}
				}
				// Appending at index Count keeps z-order equal to index; with two layers listed,
				// the new one gets z-order 2.
				layer.LayerZOrder = _layerList.Count;
				_layerList.Add(layer);
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool RemoveLayer(string layerName)
		{
			foreach (IBaseDesignLayer item in _layerList)
			{
				if (item.LayerName.Equals(layerName))
				{
					// Returning right after Remove stops the foreach from continuing over the
					// changed list, which List<T> enumerators reject.
					_layerList.Remove(item);
					ResetZOrder();
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// The match is by name, and the listed layer with that name is removed.
		/// </summary>
		public bool RemoveLayer(IBaseDesignLayer layer)
		{
			if (layer != null)
			{
				foreach (IBaseDesignLayer item in _layerList)
				{
					if (item.LayerName.Equals(layer.LayerName))
					{
						_layerList.Remove(item);
						ResetZOrder();
						return true;
					}
				}
				return false;
			}
			else
			{
				return false;
			}
		}

		public bool ReplaceLayer(string targetLayerName1, string targetLayerName2)
		{
			if (targetLayerName1 == null || targetLayerName2 == null)
			{
				return false;
			}
			// 両方ともnullではない文字列であり、それらが等しければ、何もする必要なし
			if (targetLayerName1.Equals(targetLayerName2))
			{
				return false;
			}
			// 対象レイヤーの画像描画オーダーを入れ替えます
			int index1 = 0;
			int index2 = 0;

			// Each loop counts the entries before the matching name. Example: with A, B, C at
			// z-orders 0, 1, 2, the names "C" and "B" give indexes 2 and 1. After the swap C has 1
			// and B has 2, and ResetZOrder reorders the list to A, C, B.
			foreach (IBaseDesignLayer layer in _layerList)
			{
				if (layer.LayerName.Equals(targetLayerName1))
				{
					break;
				}
				index1++;
			}
			foreach (IBaseDesignLayer layer in _layerList)
			{
				if (layer.LayerName.Equals(targetLayerName2))
				{
					break;
				}
				index2++;
			}
			// Zオーダーの入れ替え
			int swap = _layerList[index1].LayerZOrder;
			_layerList[index1].LayerZOrder = _layerList[index2].LayerZOrder;
			_layerList[index2].LayerZOrder = swap;
			ResetZOrder();
			return true;
		}

		private void ResetZOrder()
		{
			_layerList.Sort(CompareZOrder);
			// The z-orders are renumbered, so that after a removal they stay equal to the list index.
			for (int i = 0; i < _layerList.Count; i++)
			{
				_layerList[i].LayerZOrder = i;
			}
		}

		private int CompareZOrder(IBaseDesignLayer layer1, IBaseDesignLayer layer2)
		{
			return layer1.LayerZOrder - layer2.LayerZOrder;
		}
	}
}
