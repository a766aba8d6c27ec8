/*
 * Runs a Windows Forms screen for registering collection data that derives from RegistMainteForm
 * and keeps its controls as fields. The constructor pairs the form with a BASV0242Logic instance
 * held in the inherited logic field. Every event handler shown does no work of its own: it casts
 * logic back to BASV0242Logic, calls one method on it, and passes any exception to the inherited
 * parseError. Control therefore flows from a control event, through a one-line handler, into the
 * logic object, which was handed this form when it was built.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// 集金データ登録
    /// </summary>
    public partial class BASV0242 : RegistMainteForm
    {
        /// <summary>
        /// These are the designer-style control fields for the screen's inputs, labels, buttons,
        /// grids and panels. They are private, so code outside this partial class cannot reach them
        /// by name.
        /// </summary>
        private BaseTextBox syukin_gaku;
        private BaseLabel baseLabel4;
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
        private BaseLabel baseLabel21;
        private MultilineText biko;
        private BaseTextBox sir_no;
        private BaseLabel sir_no_label;
        private BaseTextBox seikyu_ymd;
        private BaseLabel baseLabel18;
        private BaseTextBox seikyu_flg;
        private SearchButton btn_search_sir_no;
        private SearchButton searchButton2;
        private CodeListButton codeListButton2;
        private BaseTextBox furikikan;
        private BaseTextBox furikikan_nm;
        private BaseLabel baseLabel12;
        private BaseComboBox tan_cd;
        private BaseLabel baseLabel29;
        private BaseLabel baseLabel2;
        private BaseTextBox keshi_gaku;
        private BaseLabel baseLabel3;
        private BaseTextBox sashihiki;
        private System.Windows.Forms.Panel pnl_otherList;
        private BaseLabel baseLabel5;
        private BaseTextBox tegata_ymd;
        private BaseLabel tegata_ymd_label;
        private CalendarButton calendarButton1;
        private BaseTextBox tegata_no;
        private BaseLabel baseLabel9;
        private CodeListButton syukin_term_id_btn;
        private BaseTextBox syukin_term_id;
        private BaseTextBox syukin_term_id_nm;
        private BaseLabel baseLabel10;
        private BaseTextBox han_name;
        private BaseTextBox keshi_seikyu_ymd;
        private BaseLabel baseLabel11;
        private CalendarButton calendarButton3;
        private SearchButton btn_search_hacyu_no;
        private BaseLabel baseLabel20;
        private BaseTextBox hacyu_gaku;
        private BaseLabel baseLabel22;
        private BaseTextBox sir_gaku;
        /// <summary>
        /// This grid is protected rather than private, so subclasses of this form can reach it.
        /// </summary>
        protected BaseGrid grdList_kbn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        /// <summary>
        /// This grid is internal, unlike the protected grids, so any code in the same assembly can
        /// reach it.
        /// </summary>
        internal BaseGrid grdList_keshi;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private BaseLabel baseLabel30;
        private BaseLabel lbl_listCount;
        private SearchButton btnSelect;
        private System.Windows.Forms.Panel pnl_kake;
        private System.Windows.Forms.Panel pnl_tsudo;
        private BaseLabel baseLabel33;
        private BaseTextBox maebaraikin;
        private BaseLabel baseLabel34;
        private BaseTextBox kaikakekin;
        protected BaseGrid grdList_den;
        private System.Windows.Forms.DataGridViewTextBoxColumn ddoutou_kbn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dkbn_naiyo;
        private BaseLabel baseLabel35;
        private BaseTextBox seikyu_zan_tsudo;
        private BaseLabel baseLabel36;
        private BaseTextBox keshi_gaku_tsudo;
        private BaseLabel baseLabel14;
        private BaseTextBox cyosei_gaku;
        private BaseTextBox hacyu_zan;
        private BaseTextBox kon_sir_gaku;
        private BaseLabel baseLabel24;
        private BaseLabel baseLabel23;
        private BaseLabel baseLabel13;
        private BaseTextBox tesuryo;
        private CodeListButton btn_mst_kbn;
        private BaseTextBox syukin_kbn;
        private BaseTextBox syukin_kbn_nm;
        private BaseLabel baseLabel6;
        private BaseLabel baseLabel15;
        private BaseTextBox total_gaku;
        private BaseTextBox keshi_zan;
        private BaseLabel baseLabel37;
        private BaseLabel baseLabel1;
        private BaseTextBox keiyaku_gaku;
        private BaseTextBox msir_eig_cd;
        private BaseTextBox eig_cd;
        private BaseTextBox eig_nm;
        private BaseLabel baseLabel45;
        private CodeListButton codeListButton8;
        private BaseCheckBox select_miseikyu;
        private BaseTextBox futan_gaku;
        private BaseLabel baseLabel25;
        private BaseTextBox input_ymd;
        private CalendarButton cbtn_input_ymd;
        private BaseLabel lbl_input_ymd;
        private BaseTextBox kon_keshi_zan;
        private BaseLabel baseLabel8;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private BaseButton btnSirLink;
        /// <summary>
        /// This field starts as null. In the Windows Forms designer pattern it is the container for
        /// non-visual components created during setup.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BASV0242()
        {
            // InitializeComponent runs before the logic object is created, so BASV0242Logic
            // receives the form only after the designer setup has run. Swapping the two lines
            // would hand the logic a form whose control fields may still be null.
            InitializeComponent();
            //本処理、画面クラスをセットする
            logic = new BASV0242Logic(this);
        }

        //******************************************************************
        //イベント
        /// <summary>
        /// 画面ディスパッチ
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Instance containing the event data.</param>
        private void BASV0242_Dispatch(object sender, DispatchEventArgs e)
        {
            // e.paramAry is forwarded unchanged to dispatch. The cast sits inside the try, so if
            // logic is ever not a BASV0242Logic, the resulting InvalidCastException also goes to
            // parseError.
            try
            {
                ((BASV0242Logic)this.logic).dispatch(e.paramAry);
            }
            catch (Exception ex)
            {
                // Every exception type is caught here and handed to the base form, so an error in
                // dispatch is not rethrown to the Windows Forms event loop.
                base.parseError(ex);
            }
        }
        /// <summary>
        /// 入金取引明細選択
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Instance containing the event data.</param>
        private void grdList_den_SelectRow(object sender, SelectRowEventArgs e)
        {
            // The SelectRowEventArgs is not passed on, so selectOtherDen gets no row information
            // from this handler.
            try
            {
                ((BASV0242Logic)this.logic).selectOtherDen();
            }
            catch (Exception ex)
            {
                base.parseError(ex);
            }
        }

        /// <summary>
        /// 発注番号検索ボタン
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btn_search_hacyu_no_Click(object sender, EventArgs e)
        {
            // The search is started with no arguments. Any hacyu number it needs is not supplied
            // by this handler.
            try
            {
                ((BASV0242Logic)this.logic).searchHacyuNo();
            }
            catch (Exception ex)
            {
                // This uses the same error path as the other handlers: the base form's parseError
                // receives the exception and the click handler returns normally.
                base.parseError(ex);
            }
        }

        /// <summary>
        /// 自動消込処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Although the button is named btnSelect, the call it triggers is autoKeshi.
            try
            {
                ((BASV0242Logic)this.logic).autoKeshi();
            }
            catch (Exception ex)
            {
                base.parseError(ex);
            }
        }

        /// <summary>
        /// 集金区分FocusDataGridで請求情報をセットする
        /// </summary>
        private void grdList_kbn_FocusControl(object sender, FocusControlEventArgs e)
        {
            // The grid is identified to doFocusControl by the literal string "grdList_kbn" rather
            // than by sender. Renaming the field would leave this string unchanged. The focus
            // event args are forwarded as they arrived.
            try
            {
                ((BASV0242Logic)this.logic).doFocusControl("grdList_kbn", e);
            }
            catch (Exception ex)
            {
                base.parseError(ex);
            }
        }

        /// <summary>
        /// 仕入先情報リンクボタンクリック
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Instance containing the event data.</param>
        private void btnSirLink_Click(object sender, EventArgs e)
        {
            // The click forwards straight to moveBasv1030 with no arguments taken from sender or
            // e.
            try
            {
                ((BASV0242Logic)this.logic).moveBasv1030();
            }
            catch (Exception ex)
            {
                // As in each handler here, the exception stops at parseError, so a failure in
                // moveBasv1030 leaves this form open and in control.
                base.parseError(ex);
            }
        }

    }
}
