/*
 * Sets up and runs the detail grid of a bill form whose rows are process steps. initGrid sizes
 * grdMain, gives the columns headers, hides many of them and passes two index lists to oSumGrid.
 * Sub_GridKey turns F7 in a code column into a picker whose record fills the row's ID, code and
 * name cells. CheckGridCell and grdMain_CellBeginEdit decide whether a cell may be edited, and
 * Sub_RowCount keeps each row's upper limit tied to its quantity and over-issue ratio. The header
 * handlers fill the material, unit, supplier and workshop boxes and keep each ID as a string in
 * the box's Tag.
 */
using System;
using System.Windows.Forms;
using DBUtility;
using DAL;
using BLL;
using Pub_Class;
namespace WorkM
{
	public partial class Sc_ProcessExchangeBill : System.Windows.Forms.Form
	{
		//***********************************************************************
		#region 公共方法区
		/// <summary>
		/// 界面横向格式设置
		/// </summary>
		private void initGrid()
		{

            // The column constants run from HTagCol (0) to HProcCheckNoteCol (78), so the count
            // must stay at least 79 or the later index lookups fail.
            grdMain.ColumnCount = 79;
            // Runs right after the columns exist and before any header or visibility is set in
            // this method. Every setting below is therefore applied on top of whatever this helper
            // sets up for the form's Name.
            Xt_BaseBillFun.initGridFst(grdMain, Name);
			// Wrapping cells, together with a resizable header height, lets long texts such as the
			// processing notes spread over several lines.
			grdMain.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
			grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			grdMain.RowHeadersVisible = true;
			// Row headers and row resizing are turned on so that the user can make a wrapped row
			// taller by hand.
			grdMain.AllowUserToResizeRows = true;
			
			// A header text does not make a column visible. Many columns named in this block, such
			// as HProcIDCol, HTimeUnitCol and the plan dates, are hidden further down. Because
			// Visible is set after the header, the hidden state is the one that holds.
			grdMain.Columns[HProcNoCol].HeaderText = "流水号";
			grdMain.Columns[HProcIDCol].HeaderText = "工序ID";
			grdMain.Columns[HProcNumberCol].HeaderText = "工序代码";
			grdMain.Columns[HProcNameCol].HeaderText = "工序名称";
			grdMain.Columns[HWorkRemarkCol].HeaderText = "加工说明";
			grdMain.Columns[HCenterIDCol].HeaderText = "工作中心ID";
			grdMain.Columns[HCenterNumberCol].HeaderText = "工作中心代码";
			grdMain.Columns[HCenterNameCol].HeaderText = "工作中心名称";
			grdMain.Columns[HSupNameCol].HeaderText = "供应商";
            grdMain.Columns[HDeptIDCol].HeaderText = "加工车间ID";
            grdMain.Columns[HDeptNumberCol].HeaderText = "加工车间代码";
            grdMain.Columns[HDeptNameCol].HeaderText = "加工车间名称";
            // The group, worker and source triples are hidden at once and get no header text.
            // Sub_GridKey still has F7 branches that fill them when sCol is one of their code
            // columns.
            grdMain.Columns[HGroupIDCol].Visible = false;
            grdMain.Columns[HGroupNumberCol].Visible = false;
            grdMain.Columns[HGroupNameCol].Visible = false;
            grdMain.Columns[HWorkerIDCol].Visible = false;
            grdMain.Columns[HWorkerNumberCol].Visible = false;
            grdMain.Columns[HWorkerNameCol].Visible = false;
            grdMain.Columns[HSourceIDCol].Visible = false;
            grdMain.Columns[HSourceNumberCol].Visible = false;
            grdMain.Columns[HSourceNameCol].Visible = false;
           
			// The process lookup in Sub_GridKey fills the quantity from txtHPlanQty and the two
			// plan dates from the header date pickers. The other time and cycle columns named here
			// are not written anywhere in this document.
			grdMain.Columns[HQtyCol].HeaderText = "流转卡数量";
			grdMain.Columns[HTimeUnitCol].HeaderText = "时间单位";
			grdMain.Columns[HPlanWorkTimesCol].HeaderText = "工序计划加工时间";
			grdMain.Columns[HPlanBeginDateCol].HeaderText = "计划开工日期";
			grdMain.Columns[HPlanEndDateCol].HeaderText = "计划完工日期";
			grdMain.Columns[HRelBeginDateCol].HeaderText = "实际开工日期";
			grdMain.Columns[HRelEndDateCol].HeaderText = "实际完工日期";
			grdMain.Columns[HReadyTimeCol].HeaderText = "准备时间";
			grdMain.Columns[HQueueTimeCol].HeaderText = "排队时间";
			grdMain.Columns[HMoveTimeCol].HeaderText = "转移时间";
			grdMain.Columns[HBeginDayQtyCol].HeaderText = "开工余量（天数)";
			grdMain.Columns[HBeginFixQtyCol].HeaderText = "开工余量（固数)";
			grdMain.Columns[HFixWorkDaysCol].HeaderText = "上道固定天数";
			grdMain.Columns[HTrunWorkDaysCol].HeaderText = "上道循环周期";
			grdMain.Columns[HReadyTimesCol].HeaderText = "本道准备时间";
			grdMain.Columns[HMyWorkDaysCol].HeaderText = "生产周期";
			// HOutPriceCol is the only column whose visibility depends on the current user; that
			// is settled by the right check near the end of the method.
			grdMain.Columns[HOutPriceCol].HeaderText = "加工单价";
			grdMain.Columns[HOutMoneyCol].HeaderText = "加工费用金额";
			grdMain.Columns[HLastProcCol].HeaderText = "末道工序";
			grdMain.Columns[HFstProcCol].HeaderText = "首道工序";
			grdMain.Columns[HICMOBillNoCol].HeaderText = "生产订单号";
			grdMain.Columns[HICMOInterIDCol].HeaderText = "生产订单主内码";
			grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主内码";
			grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
			grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单单号";
            grdMain.Columns[HWWOrderInterIDCol].HeaderText = "委外订单内码";
            grdMain.Columns[HWWOrderEntryIDCol].HeaderText = "委外订单子内码";
            grdMain.Columns[HWWOrderBillNoCol].HeaderText = "委外订单号";
            // The columns from HPassRateCol to HProcCheckNoteCol get headers and are never hidden
            // in this method, so only HideGridView at the end can take them off screen.
            grdMain.Columns[HPassRateCol].HeaderText = "良率";
            grdMain.Columns[HSumPassRateCol].HeaderText = "累计良率";
            grdMain.Columns[HTechnologyParameterCol].HeaderText = "工艺参数";
            grdMain.Columns[HPicNumCol].HeaderText = "图纸编号";
            grdMain.Columns[HProcCheckNoteCol].HeaderText = "本工序确认记录";
           // HKeyProcCol is hidden without a header text.
           grdMain.Columns[HKeyProcCol].Visible = false;
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HEntryIDCol].HeaderText = "行号";
            //隐藏列
            grdMain.Columns[HSourceInterIDCol].Visible = false;
			// The four source-link columns stay hidden, but the F7 process lookup writes all of
			// them: the production order's Tag and text, an entry ID of 0 and the bill type.
			grdMain.Columns[HSourceBillNoCol].Visible = false;
			grdMain.Columns[HSourceEntryIDCol].Visible = false;
			grdMain.Columns[HSourceBillTypeCol].Visible = false;
			grdMain.Columns[HRelationQtyCol].Visible = false;
			grdMain.Columns[HRelationMoneyCol].Visible = false;
			grdMain.Columns[HCloseManCol].Visible = false;
			grdMain.Columns[HEntryCloseDateCol].Visible = false;
			grdMain.Columns[HCloseTypeCol].Visible = false;
            // HSupIDCol keeps the supplier ID that the F7 supplier branch writes, while the code
            // and name beside it get header texts.
            grdMain.Columns[HSupIDCol].Visible = false;
            grdMain.Columns[HSupNumberCol].HeaderText = "供应商代码";
            // HSupFlagCol and HEditCol get checkbox cells in the row loop below.
            // grdMain_CellBeginEdit reads HEditCol to block editing of a whole row.
            grdMain.Columns[HSupFlagCol].HeaderText = "是否委外";
            grdMain.Columns[HRelationQty_InCol].HeaderText = "进站数量";
            grdMain.Columns[HRelationQty_OutCol].HeaderText = "出站数量";
            grdMain.Columns[HRelationQty_WWOrderCol].HeaderText = "委外工单数量";
            grdMain.Columns[HRelationQty_BadCol].HeaderText = "不合格单数量";
            grdMain.Columns[HBackProcCol].HeaderText = "返工工序";
            grdMain.Columns[HEditCol].HeaderText = "不可编辑";
            // HOverRateCol and HMaxQtyCol are the input and the output of Sub_RowCount; the limit
            // is written into HMaxQtyCol as text.
            grdMain.Columns[HOverRateCol].HeaderText = "超额比例";  
            grdMain.Columns[HMaxQtyCol].HeaderText = " 最高上限";
		
            
            // This block is the final visibility pass before the right check and HideGridView.
            // Every column listed here ends hidden, whatever header it was given above.
            grdMain.Columns[HBackProcCol].Visible = false;
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HWorkerIDCol].Visible = false;
            grdMain.Columns[HICMOInterIDCol].Visible = false;
            grdMain.Columns[HOutMoneyCol].Visible = false;
            grdMain.Columns[HSourceIDCol].Visible = false;
            grdMain.Columns[HProcIDCol].Visible = false;
            grdMain.Columns[HDeptIDCol].Visible = false;
            grdMain.Columns[HCenterIDCol].Visible = false;
            grdMain.Columns[HGroupIDCol].Visible = false;
            grdMain.Columns[HWorkerIDCol].Visible = false;
            grdMain.Columns[HSourceIDCol].Visible = false;
            grdMain.Columns[HReadyTimeCol].Visible = false;
            grdMain.Columns[HQueueTimeCol].Visible = false;
            grdMain.Columns[HMoveTimeCol].Visible = false;
            grdMain.Columns[HTrunWorkDaysCol].Visible = false;
            grdMain.Columns[HReadyTimesCol].Visible = false;
            grdMain.Columns[HSourceNumberCol].Visible = false;
            grdMain.Columns[HSourceNameCol].Visible = false;
            grdMain.Columns[HTimeUnitCol].Visible = false;
            grdMain.Columns[HPlanWorkTimesCol].Visible = false;
            grdMain.Columns[HPlanBeginDateCol].Visible = false;
            grdMain.Columns[HPlanEndDateCol].Visible = false;
            grdMain.Columns[HRelBeginDateCol].Visible = false;
            grdMain.Columns[HRelEndDateCol].Visible = false;
            grdMain.Columns[HBeginDayQtyCol].Visible = false;
            grdMain.Columns[HBeginFixQtyCol].Visible = false;
            grdMain.Columns[HFixWorkDaysCol].Visible = false;
            grdMain.Columns[HMyWorkDaysCol].Visible = false;
            grdMain.Columns[HLastProcCol].Visible = false;
            grdMain.Columns[HFstProcCol].Visible = false;
            grdMain.Columns[HSeOrderInterIDCol].Visible = false;
            grdMain.Columns[HSeOrderEntryIDCol].Visible = false;
            grdMain.Columns[HSeOrderBillNoCol].Visible = false;
            grdMain.Columns[HWWOrderInterIDCol].Visible = false;
            grdMain.Columns[HWWOrderEntryIDCol].Visible = false;
            grdMain.Columns[HWWOrderBillNoCol].Visible = false;
            grdMain.Columns[HSupIDCol].Visible = false;
            grdMain.Columns[HSupNumberCol].Visible = false;
            // The workshop code and name are hidden here although they have headers and the F7
            // workshop branch in Sub_GridKey fills them.
            grdMain.Columns[HDeptNumberCol].Visible = false;
            grdMain.Columns[HDeptNameCol].Visible = false;
            grdMain.Columns[HICMOBillNoCol].Visible = false;
            grdMain.Columns[HOutMoneyCol].Visible = false;

            // Only users with the money right see the unit price (HOutPriceCol). The amount
            // (HOutMoneyCol) is hidden either way.
            if (ClsPub.Security_Log(ModRightNameMoney, 1, false, ClsPub.CurUserName) == false)
            {
                // Visible is set in both branches, so the price column ends in a fixed state for
                // the user whatever the earlier lines did.
                grdMain.Columns[HOutPriceCol].Visible = false;
            }
            else
            {
                grdMain.Columns[HOutPriceCol].Visible = true;
            }
			// Both strings are comma-separated column indices handed to initGridLast. Because
			// Columns[n].Index is n, each entry is the constant's value, in the
			// order given here.
			string lstrLeft = grdMain.Columns[HProcNoCol].Index.ToString() + ","
				+ grdMain.Columns[HProcNumberCol].Index.ToString() + ","
				+ grdMain.Columns[HQtyCol].Index.ToString() + ","
				+ grdMain.Columns[HWorkRemarkCol].Index.ToString() + ","
				+ grdMain.Columns[HCenterNumberCol].Index.ToString() + ","
				+ grdMain.Columns[HDeptNumberCol].Index.ToString() + ","
				+ grdMain.Columns[HGroupNumberCol].Index.ToString() + ","
				+ grdMain.Columns[HWorkerNumberCol].Index.ToString() + ","
				+ grdMain.Columns[HSourceNumberCol].Index.ToString() + ","
				+ grdMain.Columns[HTimeUnitCol].Index.ToString() + ","
				+ grdMain.Columns[HPlanWorkTimesCol].Index.ToString() + ","
				+ grdMain.Columns[HPlanBeginDateCol].Index.ToString() + ","
				+ grdMain.Columns[HPlanEndDateCol].Index.ToString() + ","
				+ grdMain.Columns[HRelBeginDateCol].Index.ToString() + ","
				+ grdMain.Columns[HRelEndDateCol].Index.ToString() + ","
				+ grdMain.Columns[HBeginDayQtyCol].Index.ToString() + ","
                + grdMain.Columns[HBeginFixQtyCol].Index.ToString() + ","
                + grdMain.Columns[HFixWorkDaysCol].Index.ToString() + ","
                + grdMain.Columns[HMyWorkDaysCol].Index.ToString() + ","
                + grdMain.Columns[HOutPriceCol].Index.ToString() + ","
                + grdMain.Columns[HOutMoneyCol].Index.ToString() + ","
				+ grdMain.Columns[HLastProcCol].Index.ToString() + ","
				+ grdMain.Columns[HFstProcCol].Index.ToString() + ","
				+ grdMain.Columns[HRemarkCol].Index.ToString() + ","
				+ grdMain.Columns[HSupNameCol].Index.ToString() + ","
			+ grdMain.Columns[HSupFlagCol].Index.ToString();
			// This list holds only the numeric columns: quantity, times, cycle, price and amount.
			string lstrRight = grdMain.Columns[HQtyCol].Index.ToString() + ","
						+ grdMain.Columns[HPlanWorkTimesCol].Index.ToString() + ","
						+ grdMain.Columns[HBeginDayQtyCol].Index.ToString() + ","
						+ grdMain.Columns[HBeginFixQtyCol].Index.ToString() + ","
						+ grdMain.Columns[HFixWorkDaysCol].Index.ToString() + ","
						+ grdMain.Columns[HMyWorkDaysCol].Index.ToString() + ","
						+ grdMain.Columns[HOutPriceCol].Index.ToString() + ","
						+ grdMain.Columns[HOutMoneyCol].Index.ToString();


			// Only rows that exist when this runs get checkbox cells in HSupFlagCol (outsourced)
			// and HEditCol (not editable). They start unticked, with two states.
			for (int i = 0; i < grdMain.Rows.Count; i++)
			{
				//为单元格设置复选框
				DataGridViewCheckBoxCell checkCell = new DataGridViewCheckBoxCell();
				// The two states are ticked and unticked. The integer 0 stored as Value counts as
				// unticked.
				checkCell.ThreeState = false;
				checkCell.Value = 0;
				checkCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				// Putting in a new cell object drops whatever value the row held in HSupFlagCol
				// before; the new cell starts at 0.
				grdMain.Rows[i].Cells[HSupFlagCol] = checkCell;


                DataGridViewCheckBoxCell checkCells = new DataGridViewCheckBoxCell();
                checkCells.ThreeState = false;
                checkCells.Value = 0;
                checkCells.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // A ticked box in HEditCol is what grdMain_CellBeginEdit reads through
                // ClsPub.isBool to cancel editing for every cell of that row.
                grdMain.Rows[i].Cells[HEditCol] = checkCells;
			}
			// initGridLast must receive both index lists before SetGridMain applies them to the
			// grid.
			Xt_BaseBillFun.initGridLast(lstrLeft, lstrRight, oSumGrid);
			// oSumGrid is realigned again by grdMain_Scroll, and its EditStatus is switched by
			// Sub_GridKey and CheckGridCell.
			oSumGrid.SetGridMain();
            // This runs after all the visibility settings above, so whatever it hides is not shown
            // again by them.
            ClsPub.HideGridView(grdMain, Name, ClsPub.AppPath);
		}
		/// <summary>
		/// 每行统计更新
		/// </summary>
		/// <param name="sRow"></param>
		/// <param name="sCol"></param>
		public void Sub_RowCount(int sRow, int sCol)
		{
            //sCol 可编辑列
            if (IsNullRow(sRow)) return;
            //非空行才进行统计
            if (sCol == 0)
            {
                //如果是流转卡数量修改的，那么超发上限也自动改变
                double dQtys = 0;

                // The over-issue ratio in HOverRateCol is a percentage on top of the flow-card
                // quantity. For example, quantity 200 and ratio 5 give 200 * 105 / 100 = 210,
                // written into HMaxQtyCol as text. With ratio 0 the limit equals the quantity.
                dQtys = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value) * (100 + ClsPub.isDoule(grdMain.Rows[sRow].Cells[HOverRateCol].Value)) / 100;
                // The update runs only when sCol is 0. Any other column index leaves the row as it
                // is, and rows that IsNullRow finds empty in HProcIDCol are skipped before this
                // point. A ratio of 2.5 on quantity 100 gives 100 * 102.5 / 100 = 102.5, stored as
                // the string "102.5". The quantity cell itself is not changed.
                grdMain.Rows[sRow].Cells[HMaxQtyCol].Value = dQtys.ToString();
                
            }

		}
        /// <summary>
        /// 重新统计所有行
        /// </summary>
        public void ReCountAllRow()
        {
        }
		/// <summary>
		/// 编辑判断
		/// </summary>
		/// <param name="oCell"></param>
		/// <returns></returns>
		public bool CheckGridCell(Cell oCell)
		{

			//获取当前单元格
			int Row = oCell.Row;
			// The decision that follows depends only on the column index.
			int Col = oCell.Col;
            // The process code column returns false without touching EditStatus. Every other
            // column clears EditStatus and returns true.
            if (Col == HProcNumberCol)
            {
                // HProcNumberCol is the column whose F7 lookup in Sub_GridKey writes the process
                // ID, code and name together with the quantity, the plan dates and the source
                // fields of the row.
                return false;
            }
		    //可编辑
		    oSumGrid.EditStatus = false;

		    // Sub_GridKey sets EditStatus back to true whenever a key arrives in edit mode, so the
		    // flag moves between these two methods.
		    return true;
		}

		/// <summary>
		/// 行保存判断
		/// </summary>
		///  <param name="Row"></param>
		private bool CheckGridRow(int Row)
		{
			Cell oCell = new Cell();
			int Col = 0;
            // Every row passes this check, so it never stops a row from being saved.
            return true;
		}


		/// <summary>
		/// 回车跳转
		/// </summary>
		/// <param name="sKeyCode"></param>
		/// <param name="sRow"></param>
		/// <param name="sCol"></param>
		/// <param name="oEdit"></param>
		private void Sub_GridKey(int sKeyCode, int sRow, int sCol, System.Windows.Forms.DataGridViewTextBoxEditingControl oEdit)
		{
            // All nine views are created on every key press, including F6 and keys that match no
            // case, and are used only by the branch that matches sCol.
            ClsGy_Employee_View oGy_Employee_View = new ClsGy_Employee_View();
            ClsGy_WorkCenter_View oGy_WorkCenter_View = new ClsGy_WorkCenter_View();
            ClsGy_Process_View oGy_Process_View = new ClsGy_Process_View();
            ClsIF_Material_View oIF_Material_View = new ClsIF_Material_View();
            ClsIF_Department_View oIF_Department_View = new ClsIF_Department_View();
            ClsGy_Group_View oGy_Group_View = new ClsGy_Group_View();
            ClsIF_Supplier_View oIF_Supplier_View = new ClsIF_Supplier_View();
            ClsIF_Unit_View oIF_Unit_View = new ClsIF_Unit_View();
            ClsGy_Source_View oGy_Source_View = new ClsGy_Source_View();
            // The lookup views are created before this check, but nothing runs on them when the
            // grid is not in edit mode. EditStatus stays unchanged in that case.
            if (!grdStatus) return;
			// The true written here stays until CheckGridCell clears it for a column other than
			// HProcNumberCol.
			oSumGrid.EditStatus = true;

			// sKeyCode is compared with Keys values cast to int, so callers pass the raw key code.
			switch (sKeyCode)
			{

				// Only F7 opens lookups; F6 is handled but does nothing.
				case (int)Keys.F7://F7
					// Each lookup writes a triple of ID, code and name into adjacent columns. The
					// ID column is one of those hidden in initGrid.
					if (sCol == HProcNumberCol)     //工序数据
					{
                        oGy_Process_View.WherePart = "";
                        if (oGy_Process_View.RefreshView("  "))
                        {
                            // The picked row's HItemID is read from oModel, and after GetInfoByID
                            // succeeds the full record, including HWorkCenterID, is read from
                            // omodel.
                            if (oGy_Process_View.GetInfoByID(oGy_Process_View.oModel.HItemID))
                            {
                                //工序
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = oGy_Process_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = oGy_Process_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HProcNameCol].Value = oGy_Process_View.omodel.HName;
                                // The flow-card quantity is copied from the header plan quantity.
                                // This method does not refresh the upper limit in HMaxQtyCol
                                // itself.
                                grdMain.Rows[sRow].Cells[HQtyCol].Value = txtHPlanQty.Text.Trim();
                                // The dates are stored as short-date strings, so their format
                                // follows the current culture.
                                grdMain.Rows[sRow].Cells[HPlanBeginDateCol].Value = dtpHPlanBeginDate.Value.ToShortDateString();
                                grdMain.Rows[sRow].Cells[HPlanEndDateCol].Value = dtpHPlanEndDate.Value.ToShortDateString();
                                // The source ID takes the Tag of the production-order box and
                                // the source bill number its text. The source entry ID is reset
                                // to 0 and the source bill type gets the fixed value "85".
                                grdMain.Rows[sRow].Cells[HSourceInterIDCol].Value = txtHICMOBillNo.Tag;
                                grdMain.Rows[sRow].Cells[HSourceEntryIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSourceBillTypeCol].Value = "85";

                                grdMain.Rows[sRow].Cells[HSourceBillNoCol].Value = txtHICMOBillNo.Text.Trim();

                                //添加  工作中心
                                if (oGy_WorkCenter_View.GetInfoByID(oGy_Process_View.omodel.HWorkCenterID))
                                {
                                    // If the process's work center cannot be found, the row keeps
                                    // the center cells it already had; only a successful lookup
                                    // overwrites them.
                                    grdMain.Rows[sRow].Cells[HCenterIDCol].Value = oGy_WorkCenter_View.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = oGy_WorkCenter_View.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HCenterNameCol].Value = oGy_WorkCenter_View.omodel.HName;
                                }
                                // The editing control's text is written back into the cell when
                                // the edit ends. It is set to the code so that the typed text does
                                // not replace the looked-up value. The reset branches leave the
                                // editor text as typed.
                                oEdit.Text = oGy_Process_View.omodel.HNumber;
                            }
                            else
                            {
                                // A failed lookup or a cancelled picker resets the ID to 0 and the
                                // texts to empty. This keeps the hidden ID from pointing at a
                                // record whose code is no longer shown.
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HProcNameCol].Value = "";
                                // The work center cells that the success path may fill are not
                                // part of this reset, so a failed or cancelled pick leaves the
                                // row's earlier center in place.
                                grdMain.Rows[sRow].Cells[HQtyCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HPlanBeginDateCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPlanEndDateCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSourceInterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSourceEntryIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSourceBillTypeCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSourceBillNoCol].Value = "";
                            }
                        }
                        else
                        {
                            // This branch repeats the reset for a picker that returns false, so
                            // both failure paths leave the row in the same state.
                            grdMain.Rows[sRow].Cells[HProcIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HProcNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HProcNameCol].Value = "";
                            grdMain.Rows[sRow].Cells[HQtyCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HPlanBeginDateCol].Value = "";
                            grdMain.Rows[sRow].Cells[HPlanEndDateCol].Value = "";
                            grdMain.Rows[sRow].Cells[HSourceInterIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HSourceEntryIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HSourceBillTypeCol].Value = "";
                            grdMain.Rows[sRow].Cells[HSourceBillNoCol].Value = "";
                        }
					}
					// Each branch tests sCol on its own and none of them returns early, so control
					// always reaches the break after the supplier branch.
					if (sCol == HCenterNumberCol)     //工作中心数据
					{
                        oGy_WorkCenter_View.WherePart = "";
					    // Unlike the process branch, this picker is opened with no argument, as
					    // are all the later ones.
					    if (oGy_WorkCenter_View.RefreshView())
					    {
                            if (oGy_WorkCenter_View.GetInfoByID(oGy_WorkCenter_View.oModel.HItemID))
					        {
                                // On success the ID is stored as a string, but the failure
                                // branches store the integer 0. Code that reads HCenterIDCol, or
                                // any of the other ID columns, meets both types.
                                grdMain.Rows[sRow].Cells[HCenterIDCol].Value = oGy_WorkCenter_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = oGy_WorkCenter_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HCenterNameCol].Value = oGy_WorkCenter_View.omodel.HName;
					        	// oEdit gets the center code because the cell being edited is
					        	// HCenterNumberCol.
					        	oEdit.Text = oGy_WorkCenter_View.omodel.HNumber;
					        }
					        else
					        {
					            grdMain.Rows[sRow].Cells[HCenterIDCol].Value = 0;
					            grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = "";
					            grdMain.Rows[sRow].Cells[HCenterNameCol].Value = "";
					        }
					    }
						else
						{
                            grdMain.Rows[sRow].Cells[HCenterIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HCenterNameCol].Value = "";
						}
					}
                    // The workshop branch fills HDeptIDCol, HDeptNumberCol and HDeptNameCol, all
                    // three of which initGrid leaves hidden.
                    if (sCol == HDeptNumberCol)     //车间
                    {
                        oIF_Department_View.WherePart = "";
                        if (oIF_Department_View.RefreshView())
                        {
                            if (oIF_Department_View.GetInfoByID(oIF_Department_View.oModel.HItemID))
                            {
                                grdMain.Rows[sRow].Cells[HDeptIDCol].Value = oIF_Department_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = oIF_Department_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HDeptNameCol].Value = oIF_Department_View.omodel.HName;
                                oEdit.Text = oIF_Department_View.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HDeptIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HDeptNameCol].Value = "";
                            }
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[HDeptIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HDeptNameCol].Value = "";
                        }
                    }
                    //班组类型
                    if (sCol == HGroupNumberCol)     
                    {
                        // The group triple is hidden from the start in initGrid; this branch still
                        // fills it when sCol is HGroupNumberCol.
                        oGy_Group_View.WherePart = "";
                        if (oGy_Group_View.RefreshView())
                        {
                            if (oGy_Group_View.GetInfoByID(oGy_Group_View.oModel.HItemID))
                            {
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = oGy_Group_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = oGy_Group_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = oGy_Group_View.omodel.HName;
                                oEdit.Text = oGy_Group_View.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                            }
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[HGroupIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                        }
                    }
                    //职员
                    if (sCol == HWorkerNumberCol)     
                    {
                        // Like the group triple, the worker ID, code and name are all hidden
                        // columns in initGrid.
                        oGy_Employee_View.WherePart = "";
                        
                        if (oGy_Employee_View.RefreshView())
                        {
                            if (oGy_Employee_View.GetInfoByID(oGy_Employee_View.oModel.HItemID))
                            {
                                grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = oGy_Employee_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = oGy_Employee_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = oGy_Employee_View.omodel.HName;
                                oEdit.Text = oGy_Employee_View.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = "";
                            }
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = "";
                        }
                    }
                    //结费类型
                    if (sCol == HSourceNumberCol)     
                    {
                        // The source triple follows the same pattern: the ID as a string on
                        // success, and 0 with empty texts on failure.
                        oGy_Source_View.WherePart = "";
                        if (oGy_Source_View.RefreshView())
                        {
                            if (oGy_Source_View.GetInfoByID(oGy_Source_View.oModel.HItemID))
                            {
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = oGy_Source_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = oGy_Source_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = oGy_Source_View.omodel.HName;
                            oEdit.Text = oGy_Source_View.omodel.HNumber;
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[HSourceIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";
                        }
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[HSourceIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";
                        }
                    }

                    //供应商
                    if (sCol == HSupNumberCol || sCol == HSupNameCol)
                    {
                        // Both the code column and the name column open the supplier picker, so F7
                        // works from either of them.
                        oIF_Supplier_View.WherePart = "";
                        if (oIF_Supplier_View.RefreshView())
                        {
                            if (oIF_Supplier_View.GetInfoByID(oIF_Supplier_View.oModel.HItemID))
                            {
                                grdMain.Rows[sRow].Cells[HSupIDCol].Value = oIF_Supplier_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSupNumberCol].Value = oIF_Supplier_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HSupNameCol].Value = oIF_Supplier_View.omodel.HName;
                       // oEdit gets the supplier name, not the code as in the other branches.
                       // HSupNameCol is the visible supplier column, while HSupNumberCol is hidden
                       // in initGrid. If F7 was pressed in HSupNumberCol, that editor still
                       // receives the name.
                       oEdit.Text = oIF_Supplier_View.omodel.HName;
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[HSupIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HSupNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HSupNameCol].Value = "";
                        }
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[HSupIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HSupNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HSupNameCol].Value = "";
                        }
                    }
				    // Keys other than F7 and F6 pass through the switch with no effect beyond
				    // EditStatus having been set to true.
				    break;
				case (int)Keys.F6://F6
					break;

			}
		}
		#endregion

		#region 单据头信息事件
		/// <summary>
		/// 物料名称
		/// </summary>

		private void cmdHMaterID_Click(object sender, System.EventArgs e)
		{
            // The unit view fills the unit boxes from the picked material's own unit ID.
            ClsIF_Material_View oIF_Material_View = new ClsIF_Material_View();
            ClsIF_Unit_View oIF_Unit_View = new ClsIF_Unit_View();
            // A confirmed pick can end in three states: every field filled; the material filled
            // with the unit texts cleared; or all texts cleared with the material Tag still set to
            // the picked ID.
            if (oIF_Material_View.RefreshView())
            {
                // The Tag takes the picked ID before the detail lookup, so it keeps that ID even
                // when the lookup fails and the text boxes are cleared.
                txtHMaterID.Tag = oIF_Material_View.oModel.HItemID.ToString();
                if (oIF_Material_View.GetInfoByID(oIF_Material_View.oModel.HItemID))
                {
                    // As with the other header boxes, txtHMaterID shows the name and its Tag holds
                    // the ID, while the code goes to txtHMaterNumber.
                    txtHMaterID.Text = oIF_Material_View.omodel.HName;
                    txtHMaterNumber.Text = oIF_Material_View.omodel.HNumber;
                    txtHModel.Text = oIF_Material_View.omodel.HModel;
                    // The unit follows the material's own unit. On failure only the texts are
                    // cleared; the unit Tag is reset to "0" only through txtHUnitID_TextChanged
                    // when the name becomes empty.
                    if (oIF_Unit_View.GetInfoByID(oIF_Material_View.omodel.HUnitID))
                    {
                        // The unit Tag and both unit texts are set only after the unit lookup
                        // succeeds.
                        txtHUnitID.Tag = oIF_Unit_View.omodel.HItemID.ToString();
                        txtHUnitID.Text = oIF_Unit_View.omodel.HName;
                        txtHUnitNumber.Text = oIF_Unit_View.omodel.HNumber;
                    }
                    else
                    {
                        txtHUnitID.Text = "";
                        txtHUnitNumber.Text = "";
                    }
                }
                else
                {
                    txtHMaterID.Text = "";
                    txtHMaterNumber.Text = "";
                    txtHModel.Text = "";
                    txtHUnitID.Text = "";
                    txtHUnitNumber.Text = "";
                }
            }
            else
            {
                // A cancelled picker clears the material texts but leaves the unit fields and the
                // material Tag as they were.
                txtHMaterID.Text = "";
                txtHMaterNumber.Text = "";
                txtHModel.Text = "";
            }
		}

		private void txtHMaterID_TextChanged(object sender, System.EventArgs e)
		{
			// Unlike the unit, supplier and workshop boxes, this handler does not reset the Tag
			// itself. It passes the whole control to ClsPub_BLL.Sub_ClearText.
			ClsPub_BLL.Sub_ClearText(txtHMaterID);	
		}
		/// <summary>
		/// 单位
		/// </summary>
		private void cmdHUnitID_Click(object sender, System.EventArgs e)
		{
            ClsIF_Unit_View oIF_Unit_View = new ClsIF_Unit_View();
            // The Tag is written straight after the name, so once this branch ends the box and its
            // Tag hold the same picked unit.
            if (oIF_Unit_View.RefreshView())
            {
		   		  // The unit is taken straight from the picked row, without a second lookup by ID.
		   		  txtHUnitID.Text = oIF_Unit_View.oModel.HName;
		   		  txtHUnitID.Tag =	oIF_Unit_View.oModel.HItemID.ToString();
		   		  txtHUnitNumber.Text=oIF_Unit_View.oModel.HNumber;
		    }
		    else
		    {
		   		  txtHUnitID.Text="";
		   		  txtHUnitNumber.Text="";
		    }

		}

		private void txtHUnitID_TextChanged(object sender, System.EventArgs e)
		{
			// An empty name resets the ID to "0", so a blank box never keeps an earlier ID. IDs
			// are always stored in the Tag as strings.
			if(txtHUnitID.Text.Trim() == "")
			{
				txtHUnitID.Tag = "0";
			}

		}
		/// <summary>
		/// 供应商
		/// </summary>
		private void cmdHSupID_Click(object sender, System.EventArgs e)
		{
            // The header supplier, like the unit and workshop boxes, uses the picked row directly.
            // Only the material button and the grid lookups reload the record through GetInfoByID.
            ClsIF_Supplier_View oIF_Supplier_View = new ClsIF_Supplier_View();
            if (oIF_Supplier_View.RefreshView())
            {
                txtHSupID.Text = oIF_Supplier_View.oModel.HName;
                txtHSupID.Tag = oIF_Supplier_View.oModel.HItemID.ToString();
            }
            else
			{
				// Only the text is cleared here; the Tag falls back to "0" through
				// txtHSupID_TextChanged.
				txtHSupID.Text = "";
			}
		}
		private void txtHSupID_TextChanged(object sender, System.EventArgs e)
		{
			// Because of Trim, a box holding only spaces also counts as empty and gets its Tag
			// reset to "0".
			if(txtHSupID.Text.Trim() == "")
			{
				txtHSupID.Tag = "0";
			}

		}

		private void cmdHWorkShopID_Click(object sender, System.EventArgs e)
		{
			//選擇加工车间
            ClsIF_Department_View oIF_Department_View = new ClsIF_Department_View();
            // A cancelled picker leaves the old Tag in place until the blank text causes
            // txtHWorkShopID_TextChanged to set it to "0".
            if (oIF_Department_View.RefreshView())
            {
                txtHWorkShopID.Text = oIF_Department_View.oModel.HName;
                txtHWorkShopID.Tag = oIF_Department_View.oModel.HItemID.ToString();
			}
			else
			{
				// Only the text is cleared here; the Tag falls back to "0" through
				// txtHWorkShopID_TextChanged.
				txtHWorkShopID.Text = "";
			}
		}

		private void txtHWorkShopID_TextChanged(object sender, System.EventArgs e)
		{
			// Same rule as for the unit and supplier boxes: a blank or all-space name makes the
			// Tag "0".
			if(txtHWorkShopID.Text.Trim() == "")
			{
				txtHWorkShopID.Tag = "0";
			}

		}

		#endregion

		#region  消息
		/// <summary>
		/// 判断是否空行
		/// </summary>
        private bool IsNullRow(int Row)
        {
            //检测是否空行
            return Xt_BaseBillFun.IsNullRow(Row, HProcIDCol, grdMain);

        }
		#endregion


		#region 业务处理区

		//单元格编辑前验证


		private void grdMain_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
		{
            // The column and row come from CurrentCell and CurrentRow, not from the event
            // arguments.
            int iCol = grdMain.CurrentCell.ColumnIndex;
			//根据不可编辑标记 验证
            if (ClsPub.isBool(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HEditCol].Value))
            {
                // The flag is read from HEditCol of the current row, so a ticked box there makes
                // every cell of that row read-only.
                e.Cancel = true;
            }
            //根据编辑状态 单元格权限 验证
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                // This second check runs even when the first has already cancelled the edit. It
                // can only set Cancel and never clear it, so either check alone blocks the edit.
                // The edit is cancelled when AllowEdit returns true.
                e.Cancel = true;
            }

		}


		#endregion

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // The summary grid is realigned on every scroll so that it keeps matching the visible
            // rows of grdMain.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // DisplayCurRow runs after SetSumGrid, so the current row is shown against the summary
            // grid's new alignment.
            oSumGrid.DisplayCurRow();

        }
	}
}
