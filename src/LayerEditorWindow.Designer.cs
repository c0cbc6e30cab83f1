namespace CALVETIX.DALTEDOR.JalnoVio.LayerInterface
{
   public partial class LayerEditorWindow
   {
      /// <summary>
      /// 必要なデザイナー変数です。
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// 使用中のリソースをすべてクリーンアップします。
      /// </summary>
      /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Button addButton;
      private System.Windows.Forms.Button removeButton;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Button upButton;
      private System.Windows.Forms.Button downButton;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.ListView selectableLayerListView;
      private System.Windows.Forms.ListView selectedLayerListView;
      private System.Windows.Forms.Button button1;
      private System.Windows.Forms.Button button2;

      #region Windows フォーム デザイナで生成されたコード

      /// <summary>
      /// デザイナ サポートに必要なメソッドです。
      /// このメソッドの内容をコード エディタで変更しないでください。
      /// </summary>
      private void InitializeComponent()
      {
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.addButton = new System.Windows.Forms.Button();
         this.removeButton = new System.Windows.Forms.Button();
         this.label3 = new System.Windows.Forms.Label();
         this.upButton = new System.Windows.Forms.Button();
         this.downButton = new System.Windows.Forms.Button();
         this.label4 = new System.Windows.Forms.Label();
         this.selectableLayerListView = new System.Windows.Forms.ListView();
         this.selectedLayerListView = new System.Windows.Forms.ListView();
         this.button1 = new System.Windows.Forms.Button();
         this.button2 = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(10, 12);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(101, 12);
         this.label1.TabIndex = 1;
         this.label1.Text = "選択可能なレイヤー";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(247, 12);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(104, 12);
         this.label2.TabIndex = 3;
         this.label2.Text = "選択しているレイヤー";
         // 
         // addButton
         // 
         this.addButton.Location = new System.Drawing.Point(199, 64);
         this.addButton.Name = "addButton";
         this.addButton.Size = new System.Drawing.Size(38, 23);
         this.addButton.TabIndex = 4;
         this.addButton.Text = "→";
         this.addButton.UseVisualStyleBackColor = true;
         this.addButton.Click += new System.EventHandler(this.addButton_Click);
         // 
         // removeButton
         // 
         this.removeButton.Location = new System.Drawing.Point(199, 117);
         this.removeButton.Name = "removeButton";
         this.removeButton.Size = new System.Drawing.Size(38, 23);
         this.removeButton.TabIndex = 5;
         this.removeButton.Text = "←";
         this.removeButton.UseVisualStyleBackColor = true;
         this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(470, 12);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(49, 12);
         this.label3.TabIndex = 7;
         this.label3.Text = "プレビュー";
         // 
         // upButton
         // 
         this.upButton.Location = new System.Drawing.Point(433, 57);
         this.upButton.Name = "upButton";
         this.upButton.Size = new System.Drawing.Size(26, 30);
         this.upButton.TabIndex = 8;
         this.upButton.Text = "↑";
         this.upButton.UseVisualStyleBackColor = true;
         this.upButton.Click += new System.EventHandler(this.upButton_Click);
         // 
         // downButton
         // 
         this.downButton.Location = new System.Drawing.Point(433, 110);
         this.downButton.Name = "downButton";
         this.downButton.Size = new System.Drawing.Size(26, 30);
         this.downButton.TabIndex = 9;
         this.downButton.Text = "↓";
         this.downButton.UseVisualStyleBackColor = true;
         this.downButton.Click += new System.EventHandler(this.downButton_Click);
         // 
         // label4
         // 
         this.label4.Location = new System.Drawing.Point(227, 185);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(229, 29);
         this.label4.TabIndex = 10;
         this.label4.Text = "リストの上にあるレイヤーから順番に描画します。上下ボタンでZオーダーを調整してください。";
         // 
         // selectableLayerListView
         // 
         this.selectableLayerListView.HideSelection = false;
         this.selectableLayerListView.Location = new System.Drawing.Point(12, 33);
         this.selectableLayerListView.MultiSelect = false;
         this.selectableLayerListView.Name = "selectableLayerListView";
         this.selectableLayerListView.Size = new System.Drawing.Size(180, 148);
         this.selectableLayerListView.TabIndex = 11;
         this.selectableLayerListView.UseCompatibleStateImageBehavior = false;
         this.selectableLayerListView.View = System.Windows.Forms.View.List;
         // 
         // selectedLayerListView
         // 
         this.selectedLayerListView.HideSelection = false;
         this.selectedLayerListView.Location = new System.Drawing.Point(243, 33);
         this.selectedLayerListView.MultiSelect = false;
         this.selectedLayerListView.Name = "selectedLayerListView";
         this.selectedLayerListView.Size = new System.Drawing.Size(180, 148);
         this.selectedLayerListView.TabIndex = 12;
         this.selectedLayerListView.UseCompatibleStateImageBehavior = false;
         this.selectedLayerListView.View = System.Windows.Forms.View.List;
         // 
         // button1
         // 
         this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.button1.Location = new System.Drawing.Point(304, 217);
         this.button1.Name = "button1";
         this.button1.Size = new System.Drawing.Size(75, 23);
         this.button1.TabIndex = 13;
         this.button1.Text = "OK";
         this.button1.UseVisualStyleBackColor = true;
         // 
         // button2
         // 
         this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.button2.Location = new System.Drawing.Point(385, 217);
         this.button2.Name = "button2";
         this.button2.Size = new System.Drawing.Size(75, 23);
         this.button2.TabIndex = 14;
         this.button2.Text = "キャンセル";
         this.button2.UseVisualStyleBackColor = true;
         // 
         // LayerEditorWindow
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(642, 256);
         this.Controls.Add(this.button2);
         this.Controls.Add(this.button1);
         this.Controls.Add(this.selectedLayerListView);
         this.Controls.Add(this.selectableLayerListView);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.downButton);
         this.Controls.Add(this.upButton);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.removeButton);
         this.Controls.Add(this.addButton);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label1);
         this.Name = "LayerEditorWindow";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "LayerEditor";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
   }
}
