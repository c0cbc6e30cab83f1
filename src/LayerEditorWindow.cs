/*
 * Drives the modal layer editor. A live preview instance of the edited control's type sits in the
 * window, and its layers, read through ISupportLayer, form the selected list that SelectLayerList
 * hands back. At construction the incoming layers are added to the preview. Layer classes found in
 * loaded assemblies then fill _selectableLayerList with those the preview's type supports and that
 * are not already selected. The arrow buttons move one layer between the two lists, the up and
 * down buttons swap z-orders, and the two list views mirror the lists row for row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
// ReSharper disable LoopCanBeConvertedToQuery
using System.Drawing;
using System.Reflection;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;


namespace CALVETIX.DALTEDOR.JalnoVio.LayerInterface
{
	public partial class LayerEditorWindow : Form
	{
		private Control _previewControl;
		private LayerContainer _selectableLayerList;
		/// <summary>
		/// The control being edited; its type and appearance are reused each time the preview is
		/// rebuilt.
		/// </summary>
		private readonly Control _previewTargetControl;

		public LayerEditorWindow(List<IBaseDesignLayer> value,Control control)
		{
			InitializeComponent();
			_selectableLayerList = new LayerContainer();
			_previewTargetControl = control;
			// The edited control's type must implement ISupportLayer, because the preview is cast
			// to it without a check.
			CreatePreview(control.GetType(),control);
			foreach (IBaseDesignLayer layer in value)
			{
				((ISupportLayer)_previewControl).AddLayer(layer);
			}

			// This runs after the incoming layers are on the preview, so AddLayerList can skip
			// classes whose names are already selected.
			LoadLayerClass();
		}

		public List<IBaseDesignLayer> SelectLayerList => ((ISupportLayer)_previewControl).LayerList;

		/// <summary>
		/// Adds one tree node per control, labelled with its Name, and recurses into children,
		/// giving a depth-first copy of the control tree.
		/// </summary>
		private void ListupControl(Control.ControlCollection controls, TreeNode parentNode)
		{
			TreeNode node;
			foreach (Control control in controls)
			{
				node = new TreeNode();
				node.Text = control.Name;
				parentNode.Nodes.Add(node);
				if (control.Controls.Count != 0)
				{
					ListupControl(control.Controls, node);
				}
			}
		}


		/// <summary>
		/// The old preview is removed and disposed before a new one is built, so only one preview
		/// sits in the window at a time.
		/// </summary>
		private void CreatePreview(Type type, Control control)
		{
			Controls.Remove(_previewControl);
			_previewControl?.Dispose();
			// 型情報からインスタンスを作ってコントロールを動的に追加する
			if (Activator.CreateInstance(type) is Form)
			{
				_previewControl = Activator.CreateInstance(type) as Control;
				_previewControl.Location = new Point(470, 30);
				((Form)_previewControl).TopLevel = false;
				Controls.Add(_previewControl);
				_previewControl.Show();
				_previewControl.BringToFront();
			}
			else
			{
				_previewControl = Activator.CreateInstance(type) as Control;
				_previewControl.Location = new Point(470, 30);
				Controls.Add(_previewControl);
			}

			// Only size, text, name and colors are copied from the edited control; its other
			// settings keep the new instance's defaults.
			_previewControl.Size = control.Size;
			_previewControl.Text = control.Text;
			_previewControl.Name = control.Name;
			_previewControl.ForeColor = control.ForeColor;
			_previewControl.BackColor = control.BackColor;
		}


		private void LoadLayerClass()
		{
			// 現在のAppDomainにロードされているすべてのアセンブリを取得
			Assembly[] allAssemblies = AppDomain.CurrentDomain.GetAssemblies();

			foreach (Assembly assm in allAssemblies)
			{
				// アセンブリ内のファイルを読み込みます
				string manifestModuleName = assm.ManifestModule.Name;
				// Contains matches any module whose name includes this text, for example both
				// DesignLayer.dll and MyDesignLayer.dll.
				if (manifestModuleName.Contains("DesignLayer.dll"))
				{
					LoadLayer(assm);
				}
			}
		}
		private void LoadLayer(Assembly assm)
		{
			// アセンブリ内の型を取得します
			Type[] allTypes = assm.GetTypes();
			foreach (Type t in allTypes)
			{
				if (t.IsClass && t.IsPublic && !t.IsAbstract && t.GetInterface(typeof(IBaseDesignLayer).FullName) != null)
				{
					AddLayerList(t);
				}
			}
			// The selected view is refilled from the preview's list for each matching assembly, so
			// afterwards it shows that list in order.
			selectedLayerListView.Items.Clear();
			foreach (IBaseDesignLayer layer in ((ISupportLayer)_previewControl).LayerList)
			{
				selectedLayerListView.Items.Add(layer.LayerName);
				if (!(_previewControl is ISupportLayer))
				{
					return;
				}
				((ISupportLayer)_previewControl).AddLayer(layer);
			}
		}
		private void AddLayerList(Type type)
		{
			// 型情報からインスタンスを作ってコントロールを動的に追加する
			IBaseDesignLayer layer = Activator.CreateInstance(type) as IBaseDesignLayer;
			if (((ISupportLayer)_previewControl).LayerList.Count != 0)
			{
				foreach (IBaseDesignLayer selectLayer in ((ISupportLayer)_previewControl).LayerList)
				{
					// 選択済みの中身を比較する。同じレイヤーがすでにはいってるなら接続しない。
					if (layer.LayerName.Equals(selectLayer.LayerName))
					{
						return;
					}
				}
			}
			// The name enters the view only when the container accepts the layer, keeping view
			// rows and container entries at matching indexes; a rejected instance is dropped.
			if (_selectableLayerList.AddLayer(layer, _previewControl))
			{
				selectableLayerListView.Items.Add(layer.LayerName);
			}
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			if (_previewControl != null)
			{
				if (selectableLayerListView.SelectedItems.Count == 0)
				{
					return;
				}
				// The list row's index is used as the index into _selectableLayerList.LayerList.
				// This holds only while both keep the same order.
				int index = selectableLayerListView.SelectedItems[0].Index;
				if (-1 != index)
				{
					if (!(_previewControl is ISupportLayer))
					{
						return;
					}
					IBaseDesignLayer layer = _selectableLayerList.LayerList[index];
					// The layer leaves the selectable container only after the preview accepts it,
					// so a refused add changes neither list.
					if (((ISupportLayer)_previewControl).AddLayer(layer))
					{
						_selectableLayerList.RemoveLayer(layer);
						ResetListView(index, selectableLayerListView);
					}
				}
			}
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			if (_previewControl != null)
			{
				if (selectedLayerListView.SelectedItems.Count == 0)
				{
					return;
				}
				int index = selectedLayerListView.SelectedItems[0].Index;
				if (-1 != index)
				{
					if (!(_previewControl is ISupportLayer))
					{
						return;
					}
					IBaseDesignLayer layer = ((ISupportLayer)_previewControl).LayerList[index];
					if (((ISupportLayer)_previewControl).RemoveLayer(layer))
					{
						_selectableLayerList.AddLayer(layer, _previewControl);

						// 削除しているレイヤーがBaseViewにある時、その表示をリセットする
						// ここはたぶん表示がラジオボタンとチェックボックスの時にだけおきるはず
						List<IBaseDesignLayer> list = ((ISupportLayer)_previewControl).LayerList;
						CreatePreview(_previewTargetControl.GetType(),_previewTargetControl);
						foreach (IBaseDesignLayer layer2 in list)
						{
							((ISupportLayer)_previewControl).AddLayer(layer2);
						}
						_previewControl.Invalidate();
						ResetListView(index, selectedLayerListView);
					}
				}
			}
		}
		/// <summary>
		/// Both views are rebuilt because a move changes both lists, then a row near the old
		/// position is selected.
		/// </summary>
		private void ResetListView(int selectIndex, ListView listview)
		{
			RedrawSelectableLayerView();
			RedrawSelectedLayerView();
			FocusAdjust(selectIndex, listview);
		}
		private void RedrawSelectableLayerView()
		{
			selectableLayerListView.Items.Clear();
			foreach (IBaseDesignLayer layer in _selectableLayerList.LayerList)
			{
				selectableLayerListView.Items.Add(layer.LayerName);
			}
		}
		private void RedrawSelectedLayerView()
		{
			selectedLayerListView.Items.Clear();
			foreach (IBaseDesignLayer layer in ((ISupportLayer)_previewControl).LayerList)
			{
				selectedLayerListView.Items.Add(layer.LayerName);
			}
		}

		/// <summary>
		/// Example: after row 2 of three is removed, the view has two rows and 2 is not below 2, so
		/// row 1 is selected. When the last row goes, nothing is selected.
		/// </summary>
		private void FocusAdjust(int selectIndex, ListView listview)
		{
			if (listview.Items.Count != 0)
			{
				if (selectIndex < listview.Items.Count)
				{
					listview.Items[selectIndex].Selected = true;
				}
				else
				{
					listview.Items[selectIndex - 1].Selected = true;
				}
			}
		}

		private void upButton_Click(object sender, EventArgs e)
		{
			// 選択レイヤー数が0の状態（Listが空）
			if (selectedLayerListView.SelectedItems.Count == 0)
			{
				return;
			}
			// 選択インデックス
			int selectedIndex = selectedLayerListView.SelectedItems[0].Index;
			// The top row cannot move up. Example: with rows A, B, C and C selected, C and B are
			// swapped by name. If the preview accepts the swap, row C is moved to index 1 and
			// reselected to match the order A, C, B, instead of the view being redrawn.
			if (0 < selectedIndex)
			{
				if (!(_previewControl is ISupportLayer))
				{
					return;
				}
				// 上げるレイヤー名
				string selectedLayerName1 = selectedLayerListView.Items[selectedIndex].Text;
				// 一つ上のレイヤー名
				string selectedLayerName2 = selectedLayerListView.Items[selectedIndex - 1].Text;
				if (((ISupportLayer)_previewControl).ReplaceLayer(selectedLayerName1, selectedLayerName2))
				{
					// 上げたレイヤーの下には繰り下がった一つ上のレイヤーが入る
					selectedLayerListView.Items.RemoveAt(selectedIndex);
					selectedLayerListView.Items.Insert(selectedIndex - 1, selectedLayerName1);
					selectedLayerListView.Items[selectedIndex - 1].Selected = true;
				}
			}
		}

		private void downButton_Click(object sender, EventArgs e)
		{
			// 選択レイヤー数が0の状態（Listが空）
			if (selectedLayerListView.SelectedItems.Count == 0)
			{
				return;
			}
			// 選択インデックス
			int selectedIndex = selectedLayerListView.SelectedItems[0].Index;
			// The bottom row cannot move down; any other row is swapped with the one below, in the
			// same way as the up button.
			if (-1 != selectedIndex && selectedIndex < selectedLayerListView.Items.Count - 1)
			{

				if (!(_previewControl is ISupportLayer))
				{
					return;
				}
				// 下げるレイヤー名
				string selectedLayerName1 = selectedLayerListView.Items[selectedIndex].Text;
				// 一つ下のレイヤー名
				string selectedLayerName2 = selectedLayerListView.Items[selectedIndex + 1].Text;
				if (((ISupportLayer)_previewControl).ReplaceLayer(selectedLayerName1, selectedLayerName2))
				{
					// 下げたレイヤーの上には繰り上がった一つ下のレイヤーが入る
					selectedLayerListView.Items.RemoveAt(selectedIndex);
					selectedLayerListView.Items.Insert(selectedIndex + 1, selectedLayerName1);
					selectedLayerListView.Items[selectedIndex + 1].Selected = true;
				}
			}
		}
	}
}
