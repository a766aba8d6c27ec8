/*
 * A payment-entry maintenance screen titled "支払処理", built on RegistMainteForm. The constructor
 * lays out the controls first and then creates a BASV0240Logic bound to this form. The form's
 * Dispatch event is wired to BASV0240_Dispatch, which passes the event's paramAry to that logic
 * object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace torrelio
{
	/// <summary>
	/// BASV0240 の概要の説明です。
	/// </summary>
	public class BASV0240 : RegistMainteForm
	{
        /// <summary>
        /// syukin_gaku, tesuryo, cyosei_gaku, total_gaku and seikyu_gaku are all JAMONEY boxes with
        /// MaxLength 10; total_gaku and seikyu_gaku are read-only and skipped by Tab.
        /// </summary>
        private BaseTextBox syukin_gaku;
        private BaseLabel baseLabel4;
        private CodeListButton btn_mst_kbn;
        /// <summary>
        /// btn_mst_kbn opens code list "19" for syukin_kbn, and the read-only syukin_kbn_nm is set
        /// as its NameObject.
        /// </summary>
        private BaseTextBox syukin_kbn;
        private BaseTextBox syukin_kbn_nm;
        private BaseLabel baseLabel6;
        private BaseLabel baseLabel7;
        private BaseTextBox last_den_no;
        private BaseTextBox syukin_no;
        private BaseLabel baseLabel19;
        private BaseTextBox syukin_ymd;
        private BaseLabel baseLabel17;
        private CalendarButton calendarButton2;
        private SearchButton btn_sir_cd;
        private BaseTextBox sir_cd;
        private BaseLabel baseLabel27;
        private BaseTextBox sir_nm;
        private BaseLabel baseLabel13;
        private BaseTextBox tesuryo;
        private BaseLabel baseLabel14;
        private BaseTextBox cyosei_gaku;
        private BaseLabel baseLabel15;
        private BaseTextBox total_gaku;
        private BaseLabel baseLabel21;
        private MultilineText biko;
        private BaseTextBox sir_no;
        private BaseLabel baseLabel16;
        /// <summary>
        /// seikyu_ymd, its label and seikyu_flg start hidden and read-only.
        /// </summary>
        private BaseTextBox seikyu_ymd;
        private BaseLabel baseLabel18;
        private BaseTextBox seikyu_gaku;
        private BaseLabel baseLabel1;
        private BaseTextBox seikyu_flg;
        private SearchButton btn_search_sir_no;
        private SearchButton searchButton2;
        private CodeListButton codeListButton2;
        /// <summary>
        /// furikikan follows the syukin_kbn pattern with code list "09", codeListButton2 and
        /// furikikan_nm.
        /// </summary>
        private BaseTextBox furikikan;
        private BaseTextBox furikikan_nm;
        private BaseLabel baseLabel12;
        private BaseComboBox tan_cd;
        private BaseLabel baseLabel29;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public BASV0240()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
            // Runs after InitializeComponent, so the logic receives a form whose controls already
            // exist.
            logic = new BASV0240Logic(this);
		}

        /// <summary>
        /// フォームdispatch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BASV0240_Dispatch(object sender, DispatchEventArgs e)
        {
            // Exceptions from the logic go to parseError rather than leaving the event handler.
            try
            {
                ((BASV0240Logic)logic).dispatch(e.paramAry);
            }
            catch (Exception ex)
            {
                parseError(ex);
            }
        }

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.syukin_gaku = new torrelio.BaseTextBox();
            this.baseLabel4 = new torrelio.BaseLabel();
            this.btn_mst_kbn = new torrelio.CodeListButton();
            this.syukin_kbn = new torrelio.BaseTextBox();
            this.syukin_kbn_nm = new torrelio.BaseTextBox();
            this.baseLabel6 = new torrelio.BaseLabel();
            this.baseLabel7 = new torrelio.BaseLabel();
            this.last_den_no = new torrelio.BaseTextBox();
            this.syukin_no = new torrelio.BaseTextBox();
            this.baseLabel19 = new torrelio.BaseLabel();
            this.syukin_ymd = new torrelio.BaseTextBox();
            this.baseLabel17 = new torrelio.BaseLabel();
            this.calendarButton2 = new torrelio.CalendarButton();
            this.btn_sir_cd = new torrelio.SearchButton();
            this.sir_cd = new torrelio.BaseTextBox();
            this.baseLabel27 = new torrelio.BaseLabel();
            this.sir_nm = new torrelio.BaseTextBox();
            this.baseLabel13 = new torrelio.BaseLabel();
            this.tesuryo = new torrelio.BaseTextBox();
            this.baseLabel14 = new torrelio.BaseLabel();
            this.cyosei_gaku = new torrelio.BaseTextBox();
            this.baseLabel15 = new torrelio.BaseLabel();
            this.total_gaku = new torrelio.BaseTextBox();
            this.baseLabel21 = new torrelio.BaseLabel();
            this.biko = new torrelio.MultilineText();
            this.sir_no = new torrelio.BaseTextBox();
            this.baseLabel16 = new torrelio.BaseLabel();
            this.seikyu_ymd = new torrelio.BaseTextBox();
            this.baseLabel18 = new torrelio.BaseLabel();
            this.seikyu_gaku = new torrelio.BaseTextBox();
            this.baseLabel1 = new torrelio.BaseLabel();
            this.seikyu_flg = new torrelio.BaseTextBox();
            this.btn_search_sir_no = new torrelio.SearchButton();
            this.searchButton2 = new torrelio.SearchButton();
            this.codeListButton2 = new torrelio.CodeListButton();
            this.furikikan = new torrelio.BaseTextBox();
            this.furikikan_nm = new torrelio.BaseTextBox();
            this.baseLabel12 = new torrelio.BaseLabel();
            this.tan_cd = new torrelio.BaseComboBox();
            this.baseLabel29 = new torrelio.BaseLabel();
            this.pnlfooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlfooter
            // 
            this.pnlfooter.Location = new System.Drawing.Point(-2, 325);
            this.pnlfooter.Size = new System.Drawing.Size(789, 40);
            // 
            // btnCopy
            // 
            this.btnCopy.Visible = false;
            // 
            // btnSF10
            // 
            this.btnSF10.Location = new System.Drawing.Point(520, 3);
            // 
            // btnF10
            // 
            this.btnF10.Location = new System.Drawing.Point(385, 3);
            // 
            // btnF12
            // 
            this.btnF12.Location = new System.Drawing.Point(681, 3);
            // 
            // btnF09
            // 
            this.btnF09.Location = new System.Drawing.Point(285, 3);
            // 
            // syukin_gaku
            // 
            this.syukin_gaku.AlignManualMode = false;
            this.syukin_gaku.AlwaysValidateMode = false;
            this.syukin_gaku.AutoDefaultMode = false;
            this.syukin_gaku.AutoForwardMode = false;
            this.syukin_gaku.BackColorKeepFlg = false;
            this.syukin_gaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.syukin_gaku.ByteMode = false;
            this.syukin_gaku.ChildObject = null;
            this.syukin_gaku.ChildValue = "";
            this.syukin_gaku.CodeHintMode = false;
            this.syukin_gaku.CodeKbn = "";
            this.syukin_gaku.CustomInputCheck = false;
            this.syukin_gaku.DefaultValue = "";
            this.syukin_gaku.EnterKeyFlg = false;
            this.syukin_gaku.EnterValidateMode = false;
            this.syukin_gaku.ExceptChanged = false;
            this.syukin_gaku.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.syukin_gaku.GroupId = "";
            this.syukin_gaku.ImeManualMode = false;
            this.syukin_gaku.IsDynamic = false;
            this.syukin_gaku.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.syukin_gaku.Location = new System.Drawing.Point(85, 120);
            this.syukin_gaku.LockReadOnlyMode = true;
            this.syukin_gaku.MaxLength = 10;
            this.syukin_gaku.MaxValue = 2147483647;
            this.syukin_gaku.MinValue = -2147483648;
            this.syukin_gaku.Name = "syukin_gaku";
            this.syukin_gaku.NameObject = null;
            this.syukin_gaku.ParentCode = null;
            this.syukin_gaku.ParentConnectMode = false;
            this.syukin_gaku.Prefix = "";
            this.syukin_gaku.SearchId = "";
            this.syukin_gaku.SearchMode = true;
            this.syukin_gaku.Size = new System.Drawing.Size(100, 22);
            this.syukin_gaku.StaticMode = false;
            this.syukin_gaku.TabIndex = 60;
            this.syukin_gaku.Text = "1,234";
            this.syukin_gaku.TextKind = torrelio.ControlUtil.TextKinds.JAMONEY;
            this.syukin_gaku.ToUpper = false;
            this.syukin_gaku.Value = "1234";
            // 
            // baseLabel4
            // 
            this.baseLabel4.AutoSize = true;
            this.baseLabel4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel4.GroupId = "";
            this.baseLabel4.IsDynamic = false;
            this.baseLabel4.Location = new System.Drawing.Point(10, 122);
            this.baseLabel4.MaxLength = 2147483647;
            this.baseLabel4.Name = "baseLabel4";
            this.baseLabel4.Prefix = "";
            this.baseLabel4.Size = new System.Drawing.Size(71, 15);
            this.baseLabel4.TabIndex = 10253;
            this.baseLabel4.Text = "支 払 額";
            this.baseLabel4.TextKind = torrelio.ControlUtil.TextKinds.SHIMEIKANA;
            this.baseLabel4.Value = "支 払 額";
            // 
            // btn_mst_kbn
            // 
            this.btn_mst_kbn.CodeKbn = "";
            this.btn_mst_kbn.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_mst_kbn.GroupId = "";
            this.btn_mst_kbn.LinkObject = this.syukin_kbn;
            this.btn_mst_kbn.Location = new System.Drawing.Point(120, 95);
            this.btn_mst_kbn.Name = "btn_mst_kbn";
            this.btn_mst_kbn.ParentCode = null;
            this.btn_mst_kbn.Size = new System.Drawing.Size(30, 22);
            this.btn_mst_kbn.TabIndex = 10264;
            this.btn_mst_kbn.TabStop = false;
            this.btn_mst_kbn.Text = "▼";
            this.btn_mst_kbn.UseVisualStyleBackColor = true;
            // 
            // syukin_kbn
            // 
            this.syukin_kbn.AlignManualMode = false;
            this.syukin_kbn.AlwaysValidateMode = false;
            this.syukin_kbn.AutoDefaultMode = false;
            this.syukin_kbn.AutoForwardMode = false;
            this.syukin_kbn.BackColorKeepFlg = false;
            this.syukin_kbn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.syukin_kbn.ByteMode = false;
            this.syukin_kbn.ChildObject = null;
            this.syukin_kbn.ChildValue = "";
            this.syukin_kbn.CodeHintMode = false;
            this.syukin_kbn.CodeKbn = "19";
            this.syukin_kbn.CustomInputCheck = false;
            this.syukin_kbn.DefaultValue = "";
            this.syukin_kbn.EnterKeyFlg = false;
            this.syukin_kbn.EnterValidateMode = false;
            this.syukin_kbn.ExceptChanged = false;
            this.syukin_kbn.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.syukin_kbn.GroupId = "";
            this.syukin_kbn.ImeManualMode = false;
            this.syukin_kbn.IsDynamic = false;
            this.syukin_kbn.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.syukin_kbn.Location = new System.Drawing.Point(85, 95);
            this.syukin_kbn.LockReadOnlyMode = true;
            this.syukin_kbn.MaxValue = 2147483647;
            this.syukin_kbn.MinValue = -2147483648;
            this.syukin_kbn.Name = "syukin_kbn";
            this.syukin_kbn.NameObject = this.syukin_kbn_nm;
            this.syukin_kbn.ParentCode = null;
            this.syukin_kbn.ParentConnectMode = false;
            this.syukin_kbn.Prefix = "";
            this.syukin_kbn.SearchId = "";
            this.syukin_kbn.SearchMode = true;
            this.syukin_kbn.Size = new System.Drawing.Size(35, 22);
            this.syukin_kbn.StaticMode = false;
            this.syukin_kbn.TabIndex = 50;
            this.syukin_kbn.Text = "999";
            this.syukin_kbn.TextKind = torrelio.ControlUtil.TextKinds.HANDLYINTEGER;
            this.syukin_kbn.ToUpper = false;
            this.syukin_kbn.Value = "999";
            // 
            // syukin_kbn_nm
            // 
            this.syukin_kbn_nm.AlignManualMode = false;
            this.syukin_kbn_nm.AlwaysValidateMode = false;
            this.syukin_kbn_nm.AutoDefaultMode = false;
            this.syukin_kbn_nm.AutoForwardMode = false;
            this.syukin_kbn_nm.BackColorKeepFlg = false;
            this.syukin_kbn_nm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.syukin_kbn_nm.ByteMode = false;
            this.syukin_kbn_nm.ChildObject = null;
            this.syukin_kbn_nm.ChildValue = "";
            this.syukin_kbn_nm.CodeHintMode = false;
            this.syukin_kbn_nm.CodeKbn = "";
            this.syukin_kbn_nm.CustomInputCheck = false;
            this.syukin_kbn_nm.DefaultValue = "";
            this.syukin_kbn_nm.EnterKeyFlg = false;
            this.syukin_kbn_nm.EnterValidateMode = false;
            this.syukin_kbn_nm.ExceptChanged = false;
            this.syukin_kbn_nm.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.syukin_kbn_nm.GroupId = "";
            this.syukin_kbn_nm.ImeManualMode = false;
            this.syukin_kbn_nm.IsDynamic = false;
            this.syukin_kbn_nm.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.syukin_kbn_nm.Location = new System.Drawing.Point(150, 95);
            this.syukin_kbn_nm.LockReadOnlyMode = false;
            this.syukin_kbn_nm.MaxLength = 2147483647;
            this.syukin_kbn_nm.MaxValue = 2147483647;
            this.syukin_kbn_nm.MinValue = -2147483648;
            this.syukin_kbn_nm.Name = "syukin_kbn_nm";
            this.syukin_kbn_nm.NameObject = null;
            this.syukin_kbn_nm.ParentCode = null;
            this.syukin_kbn_nm.ParentConnectMode = false;
            this.syukin_kbn_nm.Prefix = "";
            this.syukin_kbn_nm.ReadOnly = true;
            this.syukin_kbn_nm.SearchId = "";
            this.syukin_kbn_nm.SearchMode = true;
            this.syukin_kbn_nm.Size = new System.Drawing.Size(200, 22);
            this.syukin_kbn_nm.StaticMode = false;
            this.syukin_kbn_nm.TabIndex = 10263;
            this.syukin_kbn_nm.TabStop = false;
            this.syukin_kbn_nm.TextKind = torrelio.ControlUtil.TextKinds.DEFAULT;
            this.syukin_kbn_nm.ToUpper = false;
            this.syukin_kbn_nm.Value = "";
            // 
            // baseLabel6
            // 
            this.baseLabel6.AutoSize = true;
            this.baseLabel6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel6.GroupId = "";
            this.baseLabel6.IsDynamic = false;
            this.baseLabel6.Location = new System.Drawing.Point(10, 97);
            this.baseLabel6.MaxLength = 2147483647;
            this.baseLabel6.Name = "baseLabel6";
            this.baseLabel6.Prefix = "";
            this.baseLabel6.Size = new System.Drawing.Size(71, 15);
            this.baseLabel6.TabIndex = 10262;
            this.baseLabel6.Text = "支払区分";
            this.baseLabel6.TextKind = torrelio.ControlUtil.TextKinds.DEFAULT;
            this.baseLabel6.Value = "支払区分";
            // 
            // baseLabel7
            // 
            this.baseLabel7.AutoSize = true;
            this.baseLabel7.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel7.GroupId = "";
            this.baseLabel7.IsDynamic = false;
            this.baseLabel7.Location = new System.Drawing.Point(385, 10);
            this.baseLabel7.MaxLength = 2147483647;
            this.baseLabel7.Name = "baseLabel7";
            this.baseLabel7.Prefix = "";
            this.baseLabel7.Size = new System.Drawing.Size(95, 15);
            this.baseLabel7.TabIndex = 10293;
            this.baseLabel7.Text = "最新支払No.";
            this.baseLabel7.TextKind = torrelio.ControlUtil.TextKinds.DEFAULT;
            this.baseLabel7.Value = "最新支払No.";
            // 
            // last_den_no
            // 
            this.last_den_no.AlignManualMode = false;
            this.last_den_no.AlwaysValidateMode = false;
            this.last_den_no.AutoDefaultMode = false;
            this.last_den_no.AutoForwardMode = false;
            this.last_den_no.BackColor = System.Drawing.SystemColors.Control;
            this.last_den_no.BackColorKeepFlg = false;
            this.last_den_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.last_den_no.ByteMode = false;
            this.last_den_no.ChildObject = null;
            this.last_den_no.ChildValue = "";
            this.last_den_no.CodeHintMode = false;
            this.last_den_no.CodeKbn = "";
            this.last_den_no.CustomInputCheck = false;
            this.last_den_no.DefaultValue = "";
            this.last_den_no.EnterKeyFlg = false;
            this.last_den_no.EnterValidateMode = false;
            this.last_den_no.ExceptChanged = false;
            this.last_den_no.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.last_den_no.GroupId = "";
            this.last_den_no.ImeManualMode = false;
            this.last_den_no.IsDynamic = false;
            this.last_den_no.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.last_den_no.Location = new System.Drawing.Point(480, 5);
            this.last_den_no.LockReadOnlyMode = true;
            this.last_den_no.MaxValue = 2147483647;
            this.last_den_no.MinValue = -2147483648;
            this.last_den_no.Name = "last_den_no";
            this.last_den_no.NameObject = null;
            this.last_den_no.ParentCode = null;
            this.last_den_no.ParentConnectMode = false;
            this.last_den_no.Prefix = "";
            this.last_den_no.ReadOnly = true;
            this.last_den_no.SearchId = "";
            this.last_den_no.SearchMode = true;
            this.last_den_no.Size = new System.Drawing.Size(75, 22);
            this.last_den_no.StaticMode = true;
            this.last_den_no.TabIndex = 10292;
            this.last_den_no.TabStop = false;
            this.last_den_no.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.last_den_no.TextKind = torrelio.ControlUtil.TextKinds.HANDLYINTEGER;
            this.last_den_no.ToUpper = true;
            this.last_den_no.Value = "";
            // 
            // syukin_no
            // 
            this.syukin_no.AlignManualMode = false;
            this.syukin_no.AlwaysValidateMode = false;
            this.syukin_no.AutoDefaultMode = false;
            this.syukin_no.AutoForwardMode = false;
            this.syukin_no.BackColor = System.Drawing.SystemColors.Window;
            this.syukin_no.BackColorKeepFlg = false;
            this.syukin_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.syukin_no.ByteMode = false;
            this.syukin_no.ChildObject = null;
            this.syukin_no.ChildValue = "";
            this.syukin_no.CodeHintMode = false;
            this.syukin_no.CodeKbn = "";
            this.syukin_no.CustomInputCheck = false;
            this.syukin_no.DefaultValue = "";
            this.syukin_no.EnterKeyFlg = false;
            this.syukin_no.EnterValidateMode = false;
            this.syukin_no.ExceptChanged = false;
            this.syukin_no.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.syukin_no.GroupId = "";
            this.syukin_no.ImeManualMode = false;
            this.syukin_no.IsDynamic = false;
            this.syukin_no.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.syukin_no.Location = new System.Drawing.Point(275, 5);
            this.syukin_no.LockReadOnlyMode = true;
            this.syukin_no.MaxValue = 2147483647;
            this.syukin_no.MinValue = -2147483648;
            this.syukin_no.Name = "syukin_no";
            this.syukin_no.NameObject = null;
            this.syukin_no.ParentCode = null;
            this.syukin_no.ParentConnectMode = false;
            this.syukin_no.Prefix = "";
            this.syukin_no.SearchId = "syukin_no";
            this.syukin_no.SearchMode = true;
            this.syukin_no.Size = new System.Drawing.Size(75, 22);
            this.syukin_no.StaticMode = false;
            this.syukin_no.TabIndex = 10;
            this.syukin_no.TextKind = torrelio.ControlUtil.TextKinds.HANDLYINTEGER;
            this.syukin_no.ToUpper = true;
            this.syukin_no.Value = "";
            // 
            // baseLabel19
            // 
            this.baseLabel19.AutoSize = true;
            this.baseLabel19.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel19.GroupId = "";
            this.baseLabel19.IsDynamic = false;
            this.baseLabel19.Location = new System.Drawing.Point(210, 10);
            this.baseLabel19.MaxLength = 2147483647;
            this.baseLabel19.Name = "baseLabel19";
            this.baseLabel19.Prefix = "";
            this.baseLabel19.Size = new System.Drawing.Size(63, 15);
            this.baseLabel19.TabIndex = 10291;
            this.baseLabel19.Text = "伝票No.";
            this.baseLabel19.TextKind = torrelio.ControlUtil.TextKinds.DEFAULT;
            this.baseLabel19.Value = "伝票No.";
            // 
            // syukin_ymd
            // 
            this.syukin_ymd.AlignManualMode = false;
            this.syukin_ymd.AlwaysValidateMode = false;
            this.syukin_ymd.AutoDefaultMode = false;
            this.syukin_ymd.AutoForwardMode = false;
            this.syukin_ymd.BackColorKeepFlg = true;
            this.syukin_ymd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.syukin_ymd.ByteMode = false;
            this.syukin_ymd.ChildObject = null;
            this.syukin_ymd.ChildValue = "";
            this.syukin_ymd.CodeHintMode = false;
            this.syukin_ymd.CodeKbn = "";
            this.syukin_ymd.CustomInputCheck = false;
            this.syukin_ymd.DefaultValue = "";
            this.syukin_ymd.EnterKeyFlg = false;
            this.syukin_ymd.EnterValidateMode = false;
            this.syukin_ymd.ExceptChanged = false;
            this.syukin_ymd.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.syukin_ymd.GroupId = "uriage";
            this.syukin_ymd.ImeManualMode = false;
            this.syukin_ymd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.syukin_ymd.IsDynamic = false;
            this.syukin_ymd.KeepBackColor = torrelio.BaseTextBox.FixType.Red;
            this.syukin_ymd.Location = new System.Drawing.Point(85, 45);
            this.syukin_ymd.LockReadOnlyMode = true;
            this.syukin_ymd.MaxValue = 2147483647;
            this.syukin_ymd.MinValue = -2147483648;
            this.syukin_ymd.Name = "syukin_ymd";
            this.syukin_ymd.NameObject = null;
            this.syukin_ymd.ParentCode = null;
            this.syukin_ymd.ParentConnectMode = false;
            this.syukin_ymd.Prefix = "";
            this.syukin_ymd.SearchId = "";
            this.syukin_ymd.SearchMode = true;
            this.syukin_ymd.Size = new System.Drawing.Size(90, 22);
            this.syukin_ymd.StaticMode = false;
            this.syukin_ymd.TabIndex = 20;
            this.syukin_ymd.TextKind = torrelio.ControlUtil.TextKinds.DATE;
            this.syukin_ymd.ToUpper = false;
            this.syukin_ymd.Value = "";
            // 
            // baseLabel17
            // 
            this.baseLabel17.AutoSize = true;
            this.baseLabel17.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel17.GroupId = "";
            this.baseLabel17.IsDynamic = false;
            this.baseLabel17.Location = new System.Drawing.Point(10, 49);
            this.baseLabel17.MaxLength = 2147483647;
            this.baseLabel17.Name = "baseLabel17";
            this.baseLabel17.Prefix = "";
            this.baseLabel17.Size = new System.Drawing.Size(71, 15);
            this.baseLabel17.TabIndex = 10294;
            this.baseLabel17.Text = "処 理 日";
            this.baseLabel17.TextKind = torrelio.ControlUtil.TextKinds.DEFAULT;
            this.baseLabel17.Value = "処 理 日";
            // 
            // calendarButton2
            // 
            this.calendarButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.calendarButton2.LinkControl = this.syukin_ymd;
            this.calendarButton2.LinkObject = null;
            this.calendarButton2.Location = new System.Drawing.Point(175, 45);
            this.calendarButton2.Name = "calendarButton2";
            this.calendarButton2.Size = new System.Drawing.Size(28, 23);
            this.calendarButton2.TabIndex = 10298;
            this.calendarButton2.TabStop = false;
            this.calendarButton2.Text = "▼";
            this.calendarButton2.UseVisualStyleBackColor = false;
            // 
            // btn_sir_cd
            // 
            this.btn_sir_cd.LinkObject = this.sir_cd;
            this.btn_sir_cd.Location = new System.Drawing.Point(175, 70);
            this.btn_sir_cd.Name = "btn_sir_cd";
            this.btn_sir_cd.Size = new System.Drawing.Size(30, 24);
            this.btn_sir_cd.TabIndex = 10300;
            this.btn_sir_cd.TabStop = false;
            this.btn_sir_cd.Text = "検";
            this.btn_sir_cd.UseVisualStyleBackColor = true;
            // 
            // sir_cd
            // 
            this.sir_cd.AlignManualMode = false;
            this.sir_cd.AlwaysValidateMode = false;
            this.sir_cd.AutoDefaultMode = false;
            this.sir_cd.AutoForwardMode = false;
            this.sir_cd.BackColor = System.Drawing.SystemColors.Window;
            this.sir_cd.BackColorKeepFlg = false;
            this.sir_cd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sir_cd.ByteMode = false;
            this.sir_cd.ChildObject = null;
            this.sir_cd.ChildValue = "";
            this.sir_cd.CodeHintMode = false;
            this.sir_cd.CodeKbn = "";
            this.sir_cd.CustomInputCheck = false;
            this.sir_cd.DefaultValue = "";
            this.sir_cd.EnterKeyFlg = false;
            this.sir_cd.EnterValidateMode = false;
            this.sir_cd.ExceptChanged = false;
            this.sir_cd.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sir_cd.GroupId = "";
            this.sir_cd.ImeManualMode = false;
            this.sir_cd.IsDynamic = false;
            this.sir_cd.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.sir_cd.Location = new System.Drawing.Point(85, 70);
            this.sir_cd.LockReadOnlyMode = true;
            this.sir_cd.MaxValue = 2147483647;
            this.sir_cd.MinValue = -2147483648;
            this.sir_cd.Name = "sir_cd";
            this.sir_cd.NameObject = null;
            this.sir_cd.ParentCode = null;
            this.sir_cd.ParentConnectMode = false;
            this.sir_cd.Prefix = "";
            this.sir_cd.SearchId = "sir_cd";
            this.sir_cd.SearchMode = true;
            this.sir_cd.Size = new System.Drawing.Size(90, 22);
            this.sir_cd.StaticMode = false;
            this.sir_cd.TabIndex = 40;
            this.sir_cd.TextKind = torrelio.ControlUtil.TextKinds.HANDLYINTEGER;
            this.sir_cd.ToUpper = true;
            this.sir_cd.Value = "";
            // 
            // baseLabel27
            // 
            this.baseLabel27.AutoSize = true;
            this.baseLabel27.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel27.GroupId = "";
            this.baseLabel27.IsDynamic = false;
            this.baseLabel27.Location = new System.Drawing.Point(10, 74);
            this.baseLabel27.MaxLength = 2147483647;
            this.baseLabel27.Name = "baseLabel27";
            this.baseLabel27.Prefix = "";
            this.baseLabel27.Size = new System.Drawing.Size(71, 15);
            this.baseLabel27.TabIndex = 10299;
            this.baseLabel27.Text = "仕 入 先";
            this.baseLabel27.TextKind = torrelio.ControlUtil.TextKinds.DEFAULT;
            this.baseLabel27.Value = "仕 入 先";
            // 
            // sir_nm
            // 
            this.sir_nm.AlignManualMode = false;
            this.sir_nm.AlwaysValidateMode = false;
            this.sir_nm.AutoDefaultMode = false;
            this.sir_nm.AutoForwardMode = false;
            this.sir_nm.BackColor = System.Drawing.SystemColors.Control;
            this.sir_nm.BackColorKeepFlg = false;
            this.sir_nm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sir_nm.ByteMode = false;
            this.sir_nm.ChildObject = null;
            this.sir_nm.ChildValue = "";
            this.sir_nm.CodeHintMode = false;
            this.sir_nm.CodeKbn = "";
            this.sir_nm.CustomInputCheck = false;
            this.sir_nm.DefaultValue = "";
            this.sir_nm.EnterKeyFlg = false;
            this.sir_nm.EnterValidateMode = false;
            this.sir_nm.ExceptChanged = false;
            this.sir_nm.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sir_nm.GroupId = "";
            this.sir_nm.ImeManualMode = true;
            this.sir_nm.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.sir_nm.IsDynamic = false;
            this.sir_nm.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.sir_nm.Location = new System.Drawing.Point(205, 70);
            this.sir_nm.LockReadOnlyMode = true;
            this.sir_nm.MaxValue = 2147483647;
            this.sir_nm.MinValue = -2147483648;
            this.sir_nm.Name = "sir_nm";
            this.sir_nm.NameObject = null;
            this.sir_nm.ParentCode = null;
            this.sir_nm.ParentConnectMode = false;
            this.sir_nm.Prefix = "";
            this.sir_nm.ReadOnly = true;
            this.sir_nm.SearchId = "sir_cd";
            this.sir_nm.SearchMode = true;
            this.sir_nm.Size = new System.Drawing.Size(365, 22);
            this.sir_nm.StaticMode = false;
            this.sir_nm.TabIndex = 10297;
            this.sir_nm.TabStop = false;
            this.sir_nm.TextKind = torrelio.ControlUtil.TextKinds.ZENKAKU;
            this.sir_nm.ToUpper = false;
            this.sir_nm.Value = "";
            // 
            // baseLabel13
            // 
            this.baseLabel13.AutoSize = true;
            this.baseLabel13.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel13.GroupId = "";
            this.baseLabel13.IsDynamic = false;
            this.baseLabel13.Location = new System.Drawing.Point(10, 147);
            this.baseLabel13.MaxLength = 2147483647;
            this.baseLabel13.Name = "baseLabel13";
            this.baseLabel13.Prefix = "";
            this.baseLabel13.Size = new System.Drawing.Size(71, 15);
            this.baseLabel13.TabIndex = 10302;
            this.baseLabel13.Text = "手 数 料";
            this.baseLabel13.TextKind = torrelio.ControlUtil.TextKinds.SHIMEIKANA;
            this.baseLabel13.Value = "手 数 料";
            // 
            // tesuryo
            // 
            this.tesuryo.AlignManualMode = false;
            this.tesuryo.AlwaysValidateMode = false;
            this.tesuryo.AutoDefaultMode = false;
            this.tesuryo.AutoForwardMode = false;
            this.tesuryo.BackColorKeepFlg = false;
            this.tesuryo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tesuryo.ByteMode = false;
            this.tesuryo.ChildObject = null;
            this.tesuryo.ChildValue = "";
            this.tesuryo.CodeHintMode = false;
            this.tesuryo.CodeKbn = "";
            this.tesuryo.CustomInputCheck = false;
            this.tesuryo.DefaultValue = "";
            this.tesuryo.EnterKeyFlg = false;
            this.tesuryo.EnterValidateMode = false;
            this.tesuryo.ExceptChanged = false;
            this.tesuryo.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tesuryo.GroupId = "";
            this.tesuryo.ImeManualMode = false;
            this.tesuryo.IsDynamic = false;
            this.tesuryo.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.tesuryo.Location = new System.Drawing.Point(85, 145);
            this.tesuryo.LockReadOnlyMode = true;
            this.tesuryo.MaxLength = 10;
            this.tesuryo.MaxValue = 2147483647;
            this.tesuryo.MinValue = -2147483648;
            this.tesuryo.Name = "tesuryo";
            this.tesuryo.NameObject = null;
            this.tesuryo.ParentCode = null;
            this.tesuryo.ParentConnectMode = false;
            this.tesuryo.Prefix = "";
            this.tesuryo.SearchId = "";
            this.tesuryo.SearchMode = true;
            this.tesuryo.Size = new System.Drawing.Size(100, 22);
            this.tesuryo.StaticMode = false;
            this.tesuryo.TabIndex = 70;
            this.tesuryo.Text = "1,234";
            this.tesuryo.TextKind = torrelio.ControlUtil.TextKinds.JAMONEY;
            this.tesuryo.ToUpper = false;
            this.tesuryo.Value = "1234";
            // 
            // baseLabel14
            // 
            this.baseLabel14.AutoSize = true;
            this.baseLabel14.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel14.GroupId = "";
            this.baseLabel14.IsDynamic = false;
            this.baseLabel14.Location = new System.Drawing.Point(10, 172);
            this.baseLabel14.MaxLength = 2147483647;
            this.baseLabel14.Name = "baseLabel14";
            this.baseLabel14.Prefix = "";
            this.baseLabel14.Size = new System.Drawing.Size(71, 15);
            this.baseLabel14.TabIndex = 10304;
            this.baseLabel14.Text = "調 整 額";
            this.baseLabel14.TextKind = torrelio.ControlUtil.TextKinds.SHIMEIKANA;
            this.baseLabel14.Value = "調 整 額";
            // 
            // cyosei_gaku
            // 
            this.cyosei_gaku.AlignManualMode = false;
            this.cyosei_gaku.AlwaysValidateMode = false;
            this.cyosei_gaku.AutoDefaultMode = false;
            this.cyosei_gaku.AutoForwardMode = false;
            this.cyosei_gaku.BackColorKeepFlg = false;
            this.cyosei_gaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cyosei_gaku.ByteMode = false;
            this.cyosei_gaku.ChildObject = null;
            this.cyosei_gaku.ChildValue = "";
            this.cyosei_gaku.CodeHintMode = false;
            this.cyosei_gaku.CodeKbn = "";
            this.cyosei_gaku.CustomInputCheck = false;
            this.cyosei_gaku.DefaultValue = "";
            this.cyosei_gaku.EnterKeyFlg = false;
            this.cyosei_gaku.EnterValidateMode = false;
            this.cyosei_gaku.ExceptChanged = false;
            this.cyosei_gaku.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cyosei_gaku.GroupId = "";
            this.cyosei_gaku.ImeManualMode = false;
            this.cyosei_gaku.IsDynamic = false;
            this.cyosei_gaku.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.cyosei_gaku.Location = new System.Drawing.Point(85, 170);
            this.cyosei_gaku.LockReadOnlyMode = true;
            this.cyosei_gaku.MaxLength = 10;
            this.cyosei_gaku.MaxValue = 2147483647;
            this.cyosei_gaku.MinValue = -2147483648;
            this.cyosei_gaku.Name = "cyosei_gaku";
            this.cyosei_gaku.NameObject = null;
            this.cyosei_gaku.ParentCode = null;
            this.cyosei_gaku.ParentConnectMode = false;
            this.cyosei_gaku.Prefix = "";
            this.cyosei_gaku.SearchId = "";
            this.cyosei_gaku.SearchMode = true;
            this.cyosei_gaku.Size = new System.Drawing.Size(100, 22);
            this.cyosei_gaku.StaticMode = false;
            this.cyosei_gaku.TabIndex = 80;
            this.cyosei_gaku.Text = "1,234";
            this.cyosei_gaku.TextKind = torrelio.ControlUtil.TextKinds.JAMONEY;
            this.cyosei_gaku.ToUpper = false;
            this.cyosei_gaku.Value = "1234";
            // 
            // baseLabel15
            // 
            this.baseLabel15.AutoSize = true;
            this.baseLabel15.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel15.GroupId = "";
            this.baseLabel15.IsDynamic = false;
            this.baseLabel15.Location = new System.Drawing.Point(10, 197);
            this.baseLabel15.MaxLength = 2147483647;
            this.baseLabel15.Name = "baseLabel15";
            this.baseLabel15.Prefix = "";
            this.baseLabel15.Size = new System.Drawing.Size(71, 15);
            this.baseLabel15.TabIndex = 10306;
            this.baseLabel15.Text = "合 計 額";
            this.baseLabel15.TextKind = torrelio.ControlUtil.TextKinds.SHIMEIKANA;
            this.baseLabel15.Value = "合 計 額";
            // 
            // total_gaku
            // 
            this.total_gaku.AlignManualMode = false;
            this.total_gaku.AlwaysValidateMode = false;
            this.total_gaku.AutoDefaultMode = false;
            this.total_gaku.AutoForwardMode = false;
            this.total_gaku.BackColorKeepFlg = false;
            this.total_gaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.total_gaku.ByteMode = false;
            this.total_gaku.ChildObject = null;
            this.total_gaku.ChildValue = "";
            this.total_gaku.CodeHintMode = false;
            this.total_gaku.CodeKbn = "";
            this.total_gaku.CustomInputCheck = false;
            this.total_gaku.DefaultValue = "";
            this.total_gaku.EnterKeyFlg = false;
            this.total_gaku.EnterValidateMode = false;
            this.total_gaku.ExceptChanged = false;
            this.total_gaku.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.total_gaku.GroupId = "";
            this.total_gaku.ImeManualMode = false;
            this.total_gaku.IsDynamic = false;
            this.total_gaku.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.total_gaku.Location = new System.Drawing.Point(85, 195);
            this.total_gaku.LockReadOnlyMode = true;
            this.total_gaku.MaxLength = 10;
            this.total_gaku.MaxValue = 2147483647;
            this.total_gaku.MinValue = -2147483648;
            this.total_gaku.Name = "total_gaku";
            this.total_gaku.NameObject = null;
            this.total_gaku.ParentCode = null;
            this.total_gaku.ParentConnectMode = false;
            this.total_gaku.Prefix = "";
            this.total_gaku.ReadOnly = true;
            this.total_gaku.SearchId = "";
            this.total_gaku.SearchMode = true;
            this.total_gaku.Size = new System.Drawing.Size(100, 22);
            this.total_gaku.StaticMode = false;
            this.total_gaku.TabIndex = 90;
            this.total_gaku.TabStop = false;
            this.total_gaku.Text = "1,234";
            this.total_gaku.TextKind = torrelio.ControlUtil.TextKinds.JAMONEY;
            this.total_gaku.ToUpper = false;
            this.total_gaku.Value = "1234";
            // 
            // baseLabel21
            // 
            this.baseLabel21.AutoSize = true;
            this.baseLabel21.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel21.GroupId = "";
            this.baseLabel21.IsDynamic = false;
            this.baseLabel21.Location = new System.Drawing.Point(10, 250);
            this.baseLabel21.MaxLength = 2147483647;
            this.baseLabel21.Name = "baseLabel21";
            this.baseLabel21.Prefix = "";
            this.baseLabel21.Size = new System.Drawing.Size(71, 15);
            this.baseLabel21.TabIndex = 10308;
            this.baseLabel21.Text = "備　　考";
            this.baseLabel21.TextKind = torrelio.ControlUtil.TextKinds.DEFAULT;
            this.baseLabel21.Value = "備　　考";
            // 
            // biko
            // 
            this.biko.AlignManualMode = false;
            this.biko.AlwaysValidateMode = false;
            this.biko.AutoDefaultMode = false;
            this.biko.AutoForwardMode = false;
            this.biko.BackColor = System.Drawing.SystemColors.Window;
            this.biko.BackColorKeepFlg = false;
            this.biko.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.biko.ByteMode = false;
            this.biko.ChildObject = null;
            this.biko.ChildValue = "";
            this.biko.CodeHintMode = false;
            this.biko.CodeKbn = "";
            this.biko.CustomInputCheck = false;
            this.biko.DefaultValue = "";
            this.biko.EnterKeyFlg = false;
            this.biko.EnterValidateMode = false;
            this.biko.ExceptChanged = false;
            this.biko.FieldTitle = "備考";
            this.biko.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.biko.GroupId = "";
            this.biko.ImeManualMode = false;
            this.biko.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.biko.IsDynamic = false;
            this.biko.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.biko.Location = new System.Drawing.Point(85, 245);
            this.biko.LockReadOnlyMode = true;
            this.biko.MaxValue = 2147483647;
            this.biko.MinValue = -2147483648;
            this.biko.Multiline = true;
            this.biko.Name = "biko";
            this.biko.NameObject = null;
            this.biko.ParentCode = null;
            this.biko.ParentConnectMode = false;
            this.biko.Prefix = "";
            this.biko.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.biko.SearchId = "";
            this.biko.SearchMode = true;
            this.biko.Size = new System.Drawing.Size(485, 45);
            this.biko.StaticMode = false;
            this.biko.TabIndex = 110;
            this.biko.TextKind = torrelio.ControlUtil.TextKinds.ZENKAKU;
            this.biko.ToUpper = false;
            this.biko.Value = "";
            // 
            // sir_no
            // 
            this.sir_no.AlignManualMode = false;
            this.sir_no.AlwaysValidateMode = false;
            this.sir_no.AutoDefaultMode = false;
            this.sir_no.AutoForwardMode = false;
            this.sir_no.BackColor = System.Drawing.SystemColors.Window;
            this.sir_no.BackColorKeepFlg = false;
            this.sir_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sir_no.ByteMode = false;
            this.sir_no.ChildObject = null;
            this.sir_no.ChildValue = "";
            this.sir_no.CodeHintMode = false;
            this.sir_no.CodeKbn = "";
            this.sir_no.CustomInputCheck = false;
            this.sir_no.DefaultValue = "";
            this.sir_no.EnterKeyFlg = false;
            this.sir_no.EnterValidateMode = false;
            this.sir_no.ExceptChanged = false;
            this.sir_no.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sir_no.GroupId = "tsudo";
            this.sir_no.ImeManualMode = false;
            this.sir_no.IsDynamic = false;
            this.sir_no.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.sir_no.Location = new System.Drawing.Point(275, 45);
            this.sir_no.LockReadOnlyMode = true;
            this.sir_no.MaxValue = 2147483647;
            this.sir_no.MinValue = -2147483648;
            this.sir_no.Name = "sir_no";
            this.sir_no.NameObject = null;
            this.sir_no.ParentCode = null;
            this.sir_no.ParentConnectMode = false;
            this.sir_no.Prefix = "";
            this.sir_no.SearchId = "sir_no";
            this.sir_no.SearchMode = true;
            this.sir_no.Size = new System.Drawing.Size(75, 22);
            this.sir_no.StaticMode = false;
            this.sir_no.TabIndex = 30;
            this.sir_no.TextKind = torrelio.ControlUtil.TextKinds.HANDLYINTEGER;
            this.sir_no.ToUpper = true;
            this.sir_no.Value = "";
            // 
            // baseLabel16
            // 
            this.baseLabel16.AutoSize = true;
            this.baseLabel16.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel16.GroupId = "tsudo";
            this.baseLabel16.IsDynamic = false;
            this.baseLabel16.Location = new System.Drawing.Point(210, 50);
            this.baseLabel16.MaxLength = 2147483647;
            this.baseLabel16.Name = "baseLabel16";
            this.baseLabel16.Prefix = "";
            this.baseLabel16.Size = new System.Drawing.Size(63, 15);
            this.baseLabel16.TabIndex = 10311;
            this.baseLabel16.Text = "仕入No.";
            this.baseLabel16.TextKind = torrelio.ControlUtil.TextKinds.DEFAULT;
            this.baseLabel16.Value = "仕入No.";
            // 
            // seikyu_ymd
            // 
            this.seikyu_ymd.AlignManualMode = false;
            this.seikyu_ymd.AlwaysValidateMode = false;
            this.seikyu_ymd.AutoDefaultMode = false;
            this.seikyu_ymd.AutoForwardMode = false;
            this.seikyu_ymd.BackColorKeepFlg = true;
            this.seikyu_ymd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.seikyu_ymd.ByteMode = false;
            this.seikyu_ymd.ChildObject = null;
            this.seikyu_ymd.ChildValue = "";
            this.seikyu_ymd.CodeHintMode = false;
            this.seikyu_ymd.CodeKbn = "";
            this.seikyu_ymd.CustomInputCheck = false;
            this.seikyu_ymd.DefaultValue = "";
            this.seikyu_ymd.EnterKeyFlg = false;
            this.seikyu_ymd.EnterValidateMode = false;
            this.seikyu_ymd.ExceptChanged = false;
            this.seikyu_ymd.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.seikyu_ymd.GroupId = "uriage";
            this.seikyu_ymd.ImeManualMode = false;
            this.seikyu_ymd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.seikyu_ymd.IsDynamic = false;
            this.seikyu_ymd.KeepBackColor = torrelio.BaseTextBox.FixType.Red;
            this.seikyu_ymd.Location = new System.Drawing.Point(440, 45);
            this.seikyu_ymd.LockReadOnlyMode = true;
            this.seikyu_ymd.MaxValue = 2147483647;
            this.seikyu_ymd.MinValue = -2147483648;
            this.seikyu_ymd.Name = "seikyu_ymd";
            this.seikyu_ymd.NameObject = null;
            this.seikyu_ymd.ParentCode = null;
            this.seikyu_ymd.ParentConnectMode = false;
            this.seikyu_ymd.Prefix = "";
            this.seikyu_ymd.ReadOnly = true;
            this.seikyu_ymd.SearchId = "";
            this.seikyu_ymd.SearchMode = true;
            this.seikyu_ymd.Size = new System.Drawing.Size(90, 22);
            this.seikyu_ymd.StaticMode = false;
            this.seikyu_ymd.TabIndex = 10313;
            this.seikyu_ymd.TabStop = false;
            this.seikyu_ymd.TextKind = torrelio.ControlUtil.TextKinds.DATE;
            this.seikyu_ymd.ToUpper = false;
            this.seikyu_ymd.Value = "";
            this.seikyu_ymd.Visible = false;
            // 
            // baseLabel18
            // 
            this.baseLabel18.AutoSize = true;
            this.baseLabel18.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel18.GroupId = "";
            this.baseLabel18.IsDynamic = false;
            this.baseLabel18.Location = new System.Drawing.Point(385, 50);
            this.baseLabel18.MaxLength = 2147483647;
            this.baseLabel18.Name = "baseLabel18";
            this.baseLabel18.Prefix = "";
            this.baseLabel18.Size = new System.Drawing.Size(55, 15);
            this.baseLabel18.TabIndex = 10314;
            this.baseLabel18.Text = "請求日";
            this.baseLabel18.TextKind = torrelio.ControlUtil.TextKinds.DEFAULT;
            this.baseLabel18.Value = "請求日";
            this.baseLabel18.Visible = false;
            // 
            // seikyu_gaku
            // 
            this.seikyu_gaku.AlignManualMode = false;
            this.seikyu_gaku.AlwaysValidateMode = false;
            this.seikyu_gaku.AutoDefaultMode = false;
            this.seikyu_gaku.AutoForwardMode = false;
            this.seikyu_gaku.BackColorKeepFlg = false;
            this.seikyu_gaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.seikyu_gaku.ByteMode = false;
            this.seikyu_gaku.ChildObject = null;
            this.seikyu_gaku.ChildValue = "";
            this.seikyu_gaku.CodeHintMode = false;
            this.seikyu_gaku.CodeKbn = "";
            this.seikyu_gaku.CustomInputCheck = false;
            this.seikyu_gaku.DefaultValue = "";
            this.seikyu_gaku.EnterKeyFlg = false;
            this.seikyu_gaku.EnterValidateMode = false;
            this.seikyu_gaku.ExceptChanged = false;
            this.seikyu_gaku.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.seikyu_gaku.GroupId = "tsudo";
            this.seikyu_gaku.ImeManualMode = false;
            this.seikyu_gaku.IsDynamic = false;
            this.seikyu_gaku.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.seikyu_gaku.Location = new System.Drawing.Point(250, 195);
            this.seikyu_gaku.LockReadOnlyMode = true;
            this.seikyu_gaku.MaxLength = 10;
            this.seikyu_gaku.MaxValue = 2147483647;
            this.seikyu_gaku.MinValue = -2147483648;
            this.seikyu_gaku.Name = "seikyu_gaku";
            this.seikyu_gaku.NameObject = null;
            this.seikyu_gaku.ParentCode = null;
            this.seikyu_gaku.ParentConnectMode = false;
            this.seikyu_gaku.Prefix = "";
            this.seikyu_gaku.ReadOnly = true;
            this.seikyu_gaku.SearchId = "";
            this.seikyu_gaku.SearchMode = true;
            this.seikyu_gaku.Size = new System.Drawing.Size(100, 22);
            this.seikyu_gaku.StaticMode = false;
            this.seikyu_gaku.TabIndex = 100;
            this.seikyu_gaku.TabStop = false;
            this.seikyu_gaku.Text = "1,234";
            this.seikyu_gaku.TextKind = torrelio.ControlUtil.TextKinds.JAMONEY;
            this.seikyu_gaku.ToUpper = false;
            this.seikyu_gaku.Value = "1234";
            // 
            // baseLabel1
            // 
            this.baseLabel1.AutoSize = true;
            this.baseLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel1.GroupId = "tsudo";
            this.baseLabel1.IsDynamic = false;
            this.baseLabel1.Location = new System.Drawing.Point(190, 197);
            this.baseLabel1.MaxLength = 2147483647;
            this.baseLabel1.Name = "baseLabel1";
            this.baseLabel1.Prefix = "";
            this.baseLabel1.Size = new System.Drawing.Size(55, 15);
            this.baseLabel1.TabIndex = 10316;
            this.baseLabel1.Text = "請求額";
            this.baseLabel1.TextKind = torrelio.ControlUtil.TextKinds.SHIMEIKANA;
            this.baseLabel1.Value = "請求額";
            // 
            // seikyu_flg
            // 
            this.seikyu_flg.AlignManualMode = false;
            this.seikyu_flg.AlwaysValidateMode = false;
            this.seikyu_flg.AutoDefaultMode = false;
            this.seikyu_flg.AutoForwardMode = false;
            this.seikyu_flg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.seikyu_flg.BackColorKeepFlg = true;
            this.seikyu_flg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.seikyu_flg.ByteMode = false;
            this.seikyu_flg.ChildObject = null;
            this.seikyu_flg.ChildValue = "";
            this.seikyu_flg.CodeHintMode = false;
            this.seikyu_flg.CodeKbn = "";
            this.seikyu_flg.CustomInputCheck = false;
            this.seikyu_flg.DefaultValue = "";
            this.seikyu_flg.EnterKeyFlg = false;
            this.seikyu_flg.EnterValidateMode = false;
            this.seikyu_flg.ExceptChanged = false;
            this.seikyu_flg.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.seikyu_flg.GroupId = "uriage";
            this.seikyu_flg.ImeManualMode = false;
            this.seikyu_flg.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.seikyu_flg.IsDynamic = false;
            this.seikyu_flg.KeepBackColor = torrelio.BaseTextBox.FixType.Red;
            this.seikyu_flg.Location = new System.Drawing.Point(530, 45);
            this.seikyu_flg.LockReadOnlyMode = true;
            this.seikyu_flg.MaxValue = 2147483647;
            this.seikyu_flg.MinValue = -2147483648;
            this.seikyu_flg.Name = "seikyu_flg";
            this.seikyu_flg.NameObject = null;
            this.seikyu_flg.ParentCode = null;
            this.seikyu_flg.ParentConnectMode = false;
            this.seikyu_flg.Prefix = "";
            this.seikyu_flg.ReadOnly = true;
            this.seikyu_flg.SearchId = "";
            this.seikyu_flg.SearchMode = true;
            this.seikyu_flg.Size = new System.Drawing.Size(15, 22);
            this.seikyu_flg.StaticMode = false;
            this.seikyu_flg.TabIndex = 10317;
            this.seikyu_flg.TabStop = false;
            this.seikyu_flg.TextKind = torrelio.ControlUtil.TextKinds.DEFAULT;
            this.seikyu_flg.ToUpper = false;
            this.seikyu_flg.Value = "";
            this.seikyu_flg.Visible = false;
            // 
            // btn_search_sir_no
            // 
            this.btn_search_sir_no.LinkObject = this.sir_no;
            this.btn_search_sir_no.Location = new System.Drawing.Point(350, 45);
            this.btn_search_sir_no.Name = "btn_search_sir_no";
            this.btn_search_sir_no.Size = new System.Drawing.Size(30, 24);
            this.btn_search_sir_no.TabIndex = 10318;
            this.btn_search_sir_no.TabStop = false;
            this.btn_search_sir_no.Text = "検";
            this.btn_search_sir_no.UseVisualStyleBackColor = true;
            // 
            // searchButton2
            // 
            this.searchButton2.LinkObject = this.syukin_no;
            this.searchButton2.Location = new System.Drawing.Point(350, 5);
            this.searchButton2.Name = "searchButton2";
            this.searchButton2.Size = new System.Drawing.Size(30, 24);
            this.searchButton2.TabIndex = 10319;
            this.searchButton2.TabStop = false;
            this.searchButton2.Text = "検";
            this.searchButton2.UseVisualStyleBackColor = true;
            this.searchButton2.Visible = false;
            // 
            // codeListButton2
            // 
            this.codeListButton2.CodeKbn = "";
            this.codeListButton2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.codeListButton2.GroupId = "";
            this.codeListButton2.LinkObject = this.furikikan;
            this.codeListButton2.Location = new System.Drawing.Point(110, 220);
            this.codeListButton2.Name = "codeListButton2";
            this.codeListButton2.ParentCode = null;
            this.codeListButton2.Size = new System.Drawing.Size(30, 22);
            this.codeListButton2.TabIndex = 10353;
            this.codeListButton2.TabStop = false;
            this.codeListButton2.Text = "▼";
            this.codeListButton2.UseVisualStyleBackColor = true;
            // 
            // furikikan
            // 
            this.furikikan.AlignManualMode = false;
            this.furikikan.AlwaysValidateMode = false;
            this.furikikan.AutoDefaultMode = false;
            this.furikikan.AutoForwardMode = false;
            this.furikikan.BackColorKeepFlg = false;
            this.furikikan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.furikikan.ByteMode = false;
            this.furikikan.ChildObject = null;
            this.furikikan.ChildValue = "";
            this.furikikan.CodeHintMode = false;
            this.furikikan.CodeKbn = "09";
            this.furikikan.CustomInputCheck = false;
            this.furikikan.DefaultValue = "";
            this.furikikan.EnterKeyFlg = false;
            this.furikikan.EnterValidateMode = false;
            this.furikikan.ExceptChanged = false;
            this.furikikan.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.furikikan.GroupId = "";
            this.furikikan.ImeManualMode = false;
            this.furikikan.IsDynamic = false;
            this.furikikan.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.furikikan.Location = new System.Drawing.Point(85, 220);
            this.furikikan.LockReadOnlyMode = true;
            this.furikikan.MaxValue = 2147483647;
            this.furikikan.MinValue = -2147483648;
            this.furikikan.Name = "furikikan";
            this.furikikan.NameObject = this.furikikan_nm;
            this.furikikan.ParentCode = null;
            this.furikikan.ParentConnectMode = false;
            this.furikikan.Prefix = "";
            this.furikikan.SearchId = "";
            this.furikikan.SearchMode = true;
            this.furikikan.Size = new System.Drawing.Size(25, 22);
            this.furikikan.StaticMode = false;
            this.furikikan.TabIndex = 105;
            this.furikikan.Text = "99";
            this.furikikan.TextKind = torrelio.ControlUtil.TextKinds.HANDLYINTEGER;
            this.furikikan.ToUpper = false;
            this.furikikan.Value = "99";
            // 
            // furikikan_nm
            // 
            this.furikikan_nm.AlignManualMode = false;
            this.furikikan_nm.AlwaysValidateMode = false;
            this.furikikan_nm.AutoDefaultMode = false;
            this.furikikan_nm.AutoForwardMode = false;
            this.furikikan_nm.BackColorKeepFlg = false;
            this.furikikan_nm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.furikikan_nm.ByteMode = false;
            this.furikikan_nm.ChildObject = null;
            this.furikikan_nm.ChildValue = "";
            this.furikikan_nm.CodeHintMode = false;
            this.furikikan_nm.CodeKbn = "";
            this.furikikan_nm.CustomInputCheck = false;
            this.furikikan_nm.DefaultValue = "";
            this.furikikan_nm.EnterKeyFlg = false;
            this.furikikan_nm.EnterValidateMode = false;
            this.furikikan_nm.ExceptChanged = false;
            this.furikikan_nm.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.furikikan_nm.GroupId = "";
            this.furikikan_nm.ImeManualMode = false;
            this.furikikan_nm.IsDynamic = false;
            this.furikikan_nm.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.furikikan_nm.Location = new System.Drawing.Point(140, 220);
            this.furikikan_nm.LockReadOnlyMode = false;
            this.furikikan_nm.MaxLength = 2147483647;
            this.furikikan_nm.MaxValue = 2147483647;
            this.furikikan_nm.MinValue = -2147483648;
            this.furikikan_nm.Name = "furikikan_nm";
            this.furikikan_nm.NameObject = null;
            this.furikikan_nm.ParentCode = null;
            this.furikikan_nm.ParentConnectMode = false;
            this.furikikan_nm.Prefix = "";
            this.furikikan_nm.ReadOnly = true;
            this.furikikan_nm.SearchId = "";
            this.furikikan_nm.SearchMode = true;
            this.furikikan_nm.Size = new System.Drawing.Size(355, 22);
            this.furikikan_nm.StaticMode = false;
            this.furikikan_nm.TabIndex = 10352;
            this.furikikan_nm.TabStop = false;
            this.furikikan_nm.TextKind = torrelio.ControlUtil.TextKinds.DEFAULT;
            this.furikikan_nm.ToUpper = false;
            this.furikikan_nm.Value = "";
            // 
            // baseLabel12
            // 
            this.baseLabel12.AutoSize = true;
            this.baseLabel12.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel12.GroupId = "";
            this.baseLabel12.IsDynamic = false;
            this.baseLabel12.Location = new System.Drawing.Point(10, 222);
            this.baseLabel12.MaxLength = 2147483647;
            this.baseLabel12.Name = "baseLabel12";
            this.baseLabel12.Prefix = "";
            this.baseLabel12.Size = new System.Drawing.Size(71, 15);
            this.baseLabel12.TabIndex = 10351;
            this.baseLabel12.Text = "振込機関";
            this.baseLabel12.TextKind = torrelio.ControlUtil.TextKinds.SHIMEIKANA;
            this.baseLabel12.Value = "振込機関";
            // 
            // tan_cd
            // 
            this.tan_cd.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tan_cd.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.tan_cd.BackColorKeepFlg = false;
            this.tan_cd.ChangeEventMode = false;
            this.tan_cd.CodeHintMode = false;
            this.tan_cd.CodeKbn = "m_tanto";
            this.tan_cd.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tan_cd.FormattingEnabled = true;
            this.tan_cd.GroupId = "";
            this.tan_cd.IsDynamic = false;
            this.tan_cd.KeepBackColor = torrelio.BaseTextBox.FixType.None;
            this.tan_cd.Location = new System.Drawing.Point(615, 5);
            this.tan_cd.Name = "tan_cd";
            this.tan_cd.NameObject = null;
            this.tan_cd.ParentCode = null;
            this.tan_cd.SearchId = "";
            this.tan_cd.SearchMode = true;
            this.tan_cd.Size = new System.Drawing.Size(125, 23);
            this.tan_cd.StaticMode = false;
            this.tan_cd.StrictMode = false;
            this.tan_cd.TabIndex = 200;
            this.tan_cd.Value = "";
            // 
            // baseLabel29
            // 
            this.baseLabel29.AutoSize = true;
            this.baseLabel29.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.baseLabel29.GroupId = "";
            this.baseLabel29.IsDynamic = false;
            this.baseLabel29.Location = new System.Drawing.Point(560, 8);
            this.baseLabel29.MaxLength = 2147483647;
            this.baseLabel29.Name = "baseLabel29";
            this.baseLabel29.Prefix = "";
            this.baseLabel29.Size = new System.Drawing.Size(55, 15);
            this.baseLabel29.TabIndex = 10355;
            this.baseLabel29.Text = "担当者";
            this.baseLabel29.TextKind = torrelio.ControlUtil.TextKinds.DEFAULT;
            this.baseLabel29.Value = "担当者";
            // 
            // BASV0240
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 362);
            this.Controls.Add(this.tan_cd);
            this.Controls.Add(this.baseLabel29);
            this.Controls.Add(this.codeListButton2);
            this.Controls.Add(this.furikikan_nm);
            this.Controls.Add(this.furikikan);
            this.Controls.Add(this.baseLabel12);
            this.Controls.Add(this.searchButton2);
            this.Controls.Add(this.btn_search_sir_no);
            this.Controls.Add(this.seikyu_flg);
            this.Controls.Add(this.baseLabel1);
            this.Controls.Add(this.seikyu_gaku);
            this.Controls.Add(this.seikyu_ymd);
            this.Controls.Add(this.baseLabel18);
            this.Controls.Add(this.sir_no);
            this.Controls.Add(this.baseLabel16);
            this.Controls.Add(this.baseLabel21);
            this.Controls.Add(this.biko);
            this.Controls.Add(this.baseLabel15);
            this.Controls.Add(this.total_gaku);
            this.Controls.Add(this.baseLabel14);
            this.Controls.Add(this.cyosei_gaku);
            this.Controls.Add(this.baseLabel13);
            this.Controls.Add(this.tesuryo);
            this.Controls.Add(this.syukin_ymd);
            this.Controls.Add(this.baseLabel17);
            this.Controls.Add(this.calendarButton2);
            this.Controls.Add(this.btn_sir_cd);
            this.Controls.Add(this.baseLabel27);
            this.Controls.Add(this.sir_cd);
            this.Controls.Add(this.sir_nm);
            this.Controls.Add(this.baseLabel7);
            this.Controls.Add(this.last_den_no);
            this.Controls.Add(this.syukin_no);
            this.Controls.Add(this.baseLabel19);
            this.Controls.Add(this.btn_mst_kbn);
            this.Controls.Add(this.syukin_kbn_nm);
            this.Controls.Add(this.syukin_kbn);
            this.Controls.Add(this.baseLabel6);
            this.Controls.Add(this.baseLabel4);
            this.Controls.Add(this.syukin_gaku);
            this.Name = "BASV0240";
            this.Text = "支払処理";
            this.Dispatch += new torrelio.BaseForm.DispatchEventHandler(this.BASV0240_Dispatch);
            this.Controls.SetChildIndex(this.btnUpdate, 0);
            this.Controls.SetChildIndex(this.btnCreate, 0);
            this.Controls.SetChildIndex(this.btnCopy, 0);
            this.Controls.SetChildIndex(this.syukin_gaku, 0);
            this.Controls.SetChildIndex(this.baseLabel4, 0);
            this.Controls.SetChildIndex(this.baseLabel6, 0);
            this.Controls.SetChildIndex(this.syukin_kbn, 0);
            this.Controls.SetChildIndex(this.syukin_kbn_nm, 0);
            this.Controls.SetChildIndex(this.btn_mst_kbn, 0);
            this.Controls.SetChildIndex(this.pnlfooter, 0);
            this.Controls.SetChildIndex(this.baseLabel19, 0);
            this.Controls.SetChildIndex(this.syukin_no, 0);
            this.Controls.SetChildIndex(this.last_den_no, 0);
            this.Controls.SetChildIndex(this.baseLabel7, 0);
            this.Controls.SetChildIndex(this.sir_nm, 0);
            this.Controls.SetChildIndex(this.sir_cd, 0);
            this.Controls.SetChildIndex(this.baseLabel27, 0);
            this.Controls.SetChildIndex(this.btn_sir_cd, 0);
            this.Controls.SetChildIndex(this.calendarButton2, 0);
            this.Controls.SetChildIndex(this.baseLabel17, 0);
            this.Controls.SetChildIndex(this.syukin_ymd, 0);
            this.Controls.SetChildIndex(this.tesuryo, 0);
            this.Controls.SetChildIndex(this.baseLabel13, 0);
            this.Controls.SetChildIndex(this.cyosei_gaku, 0);
            this.Controls.SetChildIndex(this.baseLabel14, 0);
            this.Controls.SetChildIndex(this.total_gaku, 0);
            this.Controls.SetChildIndex(this.baseLabel15, 0);
            this.Controls.SetChildIndex(this.biko, 0);
            this.Controls.SetChildIndex(this.baseLabel21, 0);
            this.Controls.SetChildIndex(this.baseLabel16, 0);
            this.Controls.SetChildIndex(this.sir_no, 0);
            this.Controls.SetChildIndex(this.baseLabel18, 0);
            this.Controls.SetChildIndex(this.seikyu_ymd, 0);
            this.Controls.SetChildIndex(this.seikyu_gaku, 0);
            this.Controls.SetChildIndex(this.baseLabel1, 0);
            this.Controls.SetChildIndex(this.seikyu_flg, 0);
            this.Controls.SetChildIndex(this.btn_search_sir_no, 0);
            this.Controls.SetChildIndex(this.searchButton2, 0);
            this.Controls.SetChildIndex(this.baseLabel12, 0);
            this.Controls.SetChildIndex(this.furikikan, 0);
            this.Controls.SetChildIndex(this.furikikan_nm, 0);
            this.Controls.SetChildIndex(this.codeListButton2, 0);
            this.Controls.SetChildIndex(this.baseLabel29, 0);
            this.Controls.SetChildIndex(this.tan_cd, 0);
            this.pnlfooter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
