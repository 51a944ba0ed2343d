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

            // Column indices 0 to 78 are used by number throughout this form, so the count must
            // stay at least 79 or the later index lookups fail.
            grdMain.ColumnCount = 79;
            Xt_BaseBillFun.initGridFst(grdMain, Name);
			grdMain.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
			grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			grdMain.RowHeadersVisible = true;
			grdMain.AllowUserToResizeRows = true;
			
			grdMain.Columns[2].HeaderText = "流水号";
			grdMain.Columns[3].HeaderText = "工序ID";
			grdMain.Columns[4].HeaderText = "工序代码";
			grdMain.Columns[5].HeaderText = "工序名称";
			grdMain.Columns[6].HeaderText = "加工说明";
			grdMain.Columns[7].HeaderText = "工作中心ID";
			grdMain.Columns[8].HeaderText = "工作中心代码";
			grdMain.Columns[9].HeaderText = "工作中心名称";
			grdMain.Columns[11].HeaderText = "供应商";
            grdMain.Columns[13].HeaderText = "加工车间ID";
            grdMain.Columns[14].HeaderText = "加工车间代码";
            grdMain.Columns[15].HeaderText = "加工车间名称";
            grdMain.Columns[63].Visible = false;
            grdMain.Columns[64].Visible = false;
            grdMain.Columns[65].Visible = false;
            grdMain.Columns[16].Visible = false;
            grdMain.Columns[17].Visible = false;
            grdMain.Columns[18].Visible = false;
            grdMain.Columns[19].Visible = false;
            grdMain.Columns[20].Visible = false;
            grdMain.Columns[21].Visible = false;
           
			grdMain.Columns[22].HeaderText = "流转卡数量";
			grdMain.Columns[23].HeaderText = "时间单位";
			grdMain.Columns[24].HeaderText = "工序计划加工时间";
			grdMain.Columns[25].HeaderText = "计划开工日期";
			grdMain.Columns[26].HeaderText = "计划完工日期";
			grdMain.Columns[27].HeaderText = "实际开工日期";
			grdMain.Columns[28].HeaderText = "实际完工日期";
			grdMain.Columns[29].HeaderText = "准备时间";
			grdMain.Columns[30].HeaderText = "排队时间";
			grdMain.Columns[31].HeaderText = "转移时间";
			grdMain.Columns[32].HeaderText = "开工余量（天数)";
			grdMain.Columns[33].HeaderText = "开工余量（固数)";
			grdMain.Columns[34].HeaderText = "上道固定天数";
			grdMain.Columns[35].HeaderText = "上道循环周期";
			grdMain.Columns[36].HeaderText = "本道准备时间";
			grdMain.Columns[37].HeaderText = "生产周期";
			grdMain.Columns[38].HeaderText = "加工单价";
			grdMain.Columns[39].HeaderText = "加工费用金额";
			grdMain.Columns[40].HeaderText = "末道工序";
			grdMain.Columns[41].HeaderText = "首道工序";
			grdMain.Columns[48].HeaderText = "生产订单号";
			grdMain.Columns[47].HeaderText = "生产订单主内码";
			grdMain.Columns[49].HeaderText = "销售订单主内码";
			grdMain.Columns[50].HeaderText = "销售订单子内码";
			grdMain.Columns[51].HeaderText = "销售订单单号";
            grdMain.Columns[58].HeaderText = "委外订单内码";
            grdMain.Columns[59].HeaderText = "委外订单子内码";
            grdMain.Columns[60].HeaderText = "委外订单号";
            grdMain.Columns[74].HeaderText = "良率";
            grdMain.Columns[75].HeaderText = "累计良率";
            grdMain.Columns[76].HeaderText = "工艺参数";
            grdMain.Columns[77].HeaderText = "图纸编号";
            grdMain.Columns[78].HeaderText = "本工序确认记录";
           grdMain.Columns[61].Visible = false;
            grdMain.Columns[1].HeaderText = "序号";
            grdMain.Columns[42].HeaderText = "备注";
            grdMain.Columns[57].HeaderText = "行号";
            //隐藏列
            grdMain.Columns[43].Visible = false;
			grdMain.Columns[45].Visible = false;
			grdMain.Columns[44].Visible = false;
			grdMain.Columns[46].Visible = false;
			grdMain.Columns[52].Visible = false;
			grdMain.Columns[53].Visible = false;
			grdMain.Columns[54].Visible = false;
			grdMain.Columns[55].Visible = false;
			grdMain.Columns[56].Visible = false;
            grdMain.Columns[62].Visible = false;
            grdMain.Columns[10].HeaderText = "供应商代码";
            grdMain.Columns[12].HeaderText = "是否委外";
            grdMain.Columns[66].HeaderText = "进站数量";
            grdMain.Columns[67].HeaderText = "出站数量";
            grdMain.Columns[68].HeaderText = "委外工单数量";
            grdMain.Columns[69].HeaderText = "不合格单数量";
            grdMain.Columns[70].HeaderText = "返工工序";
            grdMain.Columns[73].HeaderText = "不可编辑";
            grdMain.Columns[71].HeaderText = "超额比例";  
            grdMain.Columns[72].HeaderText = " 最高上限";
		
            
            grdMain.Columns[70].Visible = false;
            grdMain.Columns[0].Visible = false;
            grdMain.Columns[16].Visible = false;
            grdMain.Columns[47].Visible = false;
            grdMain.Columns[39].Visible = false;
            grdMain.Columns[19].Visible = false;
            grdMain.Columns[3].Visible = false;
            grdMain.Columns[13].Visible = false;
            grdMain.Columns[7].Visible = false;
            grdMain.Columns[63].Visible = false;
            grdMain.Columns[16].Visible = false;
            grdMain.Columns[19].Visible = false;
            grdMain.Columns[29].Visible = false;
            grdMain.Columns[30].Visible = false;
            grdMain.Columns[31].Visible = false;
            grdMain.Columns[35].Visible = false;
            grdMain.Columns[36].Visible = false;
            grdMain.Columns[20].Visible = false;
            grdMain.Columns[21].Visible = false;
            grdMain.Columns[23].Visible = false;
            grdMain.Columns[24].Visible = false;
            grdMain.Columns[25].Visible = false;
            grdMain.Columns[26].Visible = false;
            grdMain.Columns[27].Visible = false;
            grdMain.Columns[28].Visible = false;
            grdMain.Columns[32].Visible = false;
            grdMain.Columns[33].Visible = false;
            grdMain.Columns[34].Visible = false;
            grdMain.Columns[37].Visible = false;
            grdMain.Columns[40].Visible = false;
            grdMain.Columns[41].Visible = false;
            grdMain.Columns[49].Visible = false;
            grdMain.Columns[50].Visible = false;
            grdMain.Columns[51].Visible = false;
            grdMain.Columns[58].Visible = false;
            grdMain.Columns[59].Visible = false;
            grdMain.Columns[60].Visible = false;
            grdMain.Columns[62].Visible = false;
            grdMain.Columns[10].Visible = false;
            grdMain.Columns[14].Visible = false;
            grdMain.Columns[15].Visible = false;
            grdMain.Columns[48].Visible = false;
            grdMain.Columns[39].Visible = false;

            // Only users with the money right see the unit price in column 38. The amount in
            // column 39 is hidden either way.
            if (ClsPub.Security_Log(ModRightNameMoney, 1, false, ClsPub.CurUserName) == false)
            {
                grdMain.Columns[38].Visible = false;
            }
            else
            {
                grdMain.Columns[38].Visible = true;
            }
			// Both strings are comma-separated column indices handed to initGridLast. Because
			// Columns[n].Index is n, the left list reads "2,4,22,6,...", and its order is the
			// order given here.
			string lstrLeft = grdMain.Columns[2].Index.ToString() + ","
				+ grdMain.Columns[4].Index.ToString() + ","
				+ grdMain.Columns[22].Index.ToString() + ","
				+ grdMain.Columns[6].Index.ToString() + ","
				+ grdMain.Columns[8].Index.ToString() + ","
				+ grdMain.Columns[14].Index.ToString() + ","
				+ grdMain.Columns[64].Index.ToString() + ","
				+ grdMain.Columns[17].Index.ToString() + ","
				+ grdMain.Columns[20].Index.ToString() + ","
				+ grdMain.Columns[23].Index.ToString() + ","
				+ grdMain.Columns[24].Index.ToString() + ","
				+ grdMain.Columns[25].Index.ToString() + ","
				+ grdMain.Columns[26].Index.ToString() + ","
				+ grdMain.Columns[27].Index.ToString() + ","
				+ grdMain.Columns[28].Index.ToString() + ","
				+ grdMain.Columns[32].Index.ToString() + ","
                + grdMain.Columns[33].Index.ToString() + ","
                + grdMain.Columns[34].Index.ToString() + ","
                + grdMain.Columns[37].Index.ToString() + ","
                + grdMain.Columns[38].Index.ToString() + ","
                + grdMain.Columns[39].Index.ToString() + ","
				+ grdMain.Columns[40].Index.ToString() + ","
				+ grdMain.Columns[41].Index.ToString() + ","
				+ grdMain.Columns[42].Index.ToString() + ","
				+ grdMain.Columns[11].Index.ToString() + ","
			+ grdMain.Columns[12].Index.ToString();
			// This list holds only the numeric columns: quantity, times, cycle, price and amount.
			string lstrRight = grdMain.Columns[22].Index.ToString() + ","
						+ grdMain.Columns[24].Index.ToString() + ","
						+ grdMain.Columns[32].Index.ToString() + ","
						+ grdMain.Columns[33].Index.ToString() + ","
						+ grdMain.Columns[34].Index.ToString() + ","
						+ grdMain.Columns[37].Index.ToString() + ","
						+ grdMain.Columns[38].Index.ToString() + ","
						+ grdMain.Columns[39].Index.ToString();


			// Only rows that exist when this runs get checkbox cells in columns 12 (outsourced)
			// and 73 (not editable). They start unticked, with two states.
			for (int i = 0; i < grdMain.Rows.Count; i++)
			{
				//为单元格设置复选框
				DataGridViewCheckBoxCell checkCell = new DataGridViewCheckBoxCell();
				checkCell.ThreeState = false;
				checkCell.Value = 0;
				checkCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				grdMain.Rows[i].Cells[12] = checkCell;


                DataGridViewCheckBoxCell checkCells = new DataGridViewCheckBoxCell();
                checkCells.ThreeState = false;
                checkCells.Value = 0;
                checkCells.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grdMain.Rows[i].Cells[73] = checkCells;
			}
			// initGridLast must receive both index lists before SetGridMain applies them to the
			// grid.
			Xt_BaseBillFun.initGridLast(lstrLeft, lstrRight, oSumGrid);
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

                // The over-issue ratio in column 71 is a percentage on top of the flow-card
                // quantity. For example, quantity 200 and ratio 5 give 200 * 105 / 100 = 210,
                // written into column 72 as text. With ratio 0 the limit equals the quantity.
                dQtys = ClsPub.isDoule(grdMain.Rows[sRow].Cells[22].Value) * (100 + ClsPub.isDoule(grdMain.Rows[sRow].Cells[71].Value)) / 100;
                grdMain.Rows[sRow].Cells[72].Value = dQtys.ToString();
                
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
			int Col = oCell.Col;
            // Column 4 (process code) returns false without touching EditStatus. Every other
            // column clears EditStatus and returns true.
            if (Col == 4)
            {
                return false;
            }
		    //可编辑
		    oSumGrid.EditStatus = false;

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
			oSumGrid.EditStatus = true;

			switch (sKeyCode)
			{

				// 118 is the key code of F7. Only F7 opens lookups; F6 (117) is handled but does
				// nothing.
				case 118://F7
					// Each lookup writes a triple of ID, code and name into adjacent columns. The
					// ID column is one of those hidden in initGrid.
					if (sCol == 4)     //工序数据
					{
                        oGy_Process_View.WherePart = "";
                        if (oGy_Process_View.RefreshView("  "))
                        {
                            if (oGy_Process_View.GetInfoByID(oGy_Process_View.oModel.HItemID))
                            {
                                //工序
                                grdMain.Rows[sRow].Cells[3].Value = oGy_Process_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[4].Value = oGy_Process_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[5].Value = oGy_Process_View.omodel.HName;
                                // The flow-card quantity is copied from the header plan quantity.
                                // This method does not refresh the upper limit in column 72
                                // itself.
                                grdMain.Rows[sRow].Cells[22].Value = txtHPlanQty.Text.Trim();
                                // The dates are stored as short-date strings, so their format
                                // follows the current culture.
                                grdMain.Rows[sRow].Cells[25].Value = dtpHPlanBeginDate.Value.ToShortDateString();
                                grdMain.Rows[sRow].Cells[26].Value = dtpHPlanEndDate.Value.ToShortDateString();
                                // Column 43 takes the Tag of the production-order box and column
                                // 45 its text. Column 44 is reset to 0 and column 46 gets the
                                // fixed value "85".
                                grdMain.Rows[sRow].Cells[43].Value = txtHICMOBillNo.Tag;
                                grdMain.Rows[sRow].Cells[44].Value = 0;
                                grdMain.Rows[sRow].Cells[46].Value = "85";

                                grdMain.Rows[sRow].Cells[45].Value = txtHICMOBillNo.Text.Trim();

                                //添加  工作中心
                                if (oGy_WorkCenter_View.GetInfoByID(oGy_Process_View.omodel.HWorkCenterID))
                                {
                                    grdMain.Rows[sRow].Cells[7].Value = oGy_WorkCenter_View.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[8].Value = oGy_WorkCenter_View.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[9].Value = oGy_WorkCenter_View.omodel.HName;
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
                                grdMain.Rows[sRow].Cells[3].Value = 0;
                                grdMain.Rows[sRow].Cells[4].Value = "";
                                grdMain.Rows[sRow].Cells[5].Value = "";
                                grdMain.Rows[sRow].Cells[22].Value = 0;
                                grdMain.Rows[sRow].Cells[25].Value = "";
                                grdMain.Rows[sRow].Cells[26].Value = "";
                                grdMain.Rows[sRow].Cells[43].Value = 0;
                                grdMain.Rows[sRow].Cells[44].Value = 0;
                                grdMain.Rows[sRow].Cells[46].Value = "";
                                grdMain.Rows[sRow].Cells[45].Value = "";
                            }
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[3].Value = 0;
                            grdMain.Rows[sRow].Cells[4].Value = "";
                            grdMain.Rows[sRow].Cells[5].Value = "";
                            grdMain.Rows[sRow].Cells[22].Value = 0;
                            grdMain.Rows[sRow].Cells[25].Value = "";
                            grdMain.Rows[sRow].Cells[26].Value = "";
                            grdMain.Rows[sRow].Cells[43].Value = 0;
                            grdMain.Rows[sRow].Cells[44].Value = 0;
                            grdMain.Rows[sRow].Cells[46].Value = "";
                            grdMain.Rows[sRow].Cells[45].Value = "";
                        }
					}
					if (sCol == 8)     //工作中心数据
					{
                        oGy_WorkCenter_View.WherePart = "";
					    if (oGy_WorkCenter_View.RefreshView())
					    {
                            if (oGy_WorkCenter_View.GetInfoByID(oGy_WorkCenter_View.oModel.HItemID))
					        {
                                grdMain.Rows[sRow].Cells[7].Value = oGy_WorkCenter_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[8].Value = oGy_WorkCenter_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[9].Value = oGy_WorkCenter_View.omodel.HName;
					        	oEdit.Text = oGy_WorkCenter_View.omodel.HNumber;
					        }
					        else
					        {
					            grdMain.Rows[sRow].Cells[7].Value = 0;
					            grdMain.Rows[sRow].Cells[8].Value = "";
					            grdMain.Rows[sRow].Cells[9].Value = "";
					        }
					    }
						else
						{
                            grdMain.Rows[sRow].Cells[7].Value = 0;
                            grdMain.Rows[sRow].Cells[8].Value = "";
                            grdMain.Rows[sRow].Cells[9].Value = "";
						}
					}
                    if (sCol == 14)     //车间
                    {
                        oIF_Department_View.WherePart = "";
                        if (oIF_Department_View.RefreshView())
                        {
                            if (oIF_Department_View.GetInfoByID(oIF_Department_View.oModel.HItemID))
                            {
                                grdMain.Rows[sRow].Cells[13].Value = oIF_Department_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[14].Value = oIF_Department_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[15].Value = oIF_Department_View.omodel.HName;
                                oEdit.Text = oIF_Department_View.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[13].Value = 0;
                                grdMain.Rows[sRow].Cells[14].Value = "";
                                grdMain.Rows[sRow].Cells[15].Value = "";
                            }
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[13].Value = 0;
                            grdMain.Rows[sRow].Cells[14].Value = "";
                            grdMain.Rows[sRow].Cells[15].Value = "";
                        }
                    }
                    //班组类型
                    if (sCol == 64)     
                    {
                        oGy_Group_View.WherePart = "";
                        if (oGy_Group_View.RefreshView())
                        {
                            if (oGy_Group_View.GetInfoByID(oGy_Group_View.oModel.HItemID))
                            {
                                grdMain.Rows[sRow].Cells[63].Value = oGy_Group_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[64].Value = oGy_Group_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[65].Value = oGy_Group_View.omodel.HName;
                                oEdit.Text = oGy_Group_View.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[63].Value = 0;
                                grdMain.Rows[sRow].Cells[64].Value = "";
                                grdMain.Rows[sRow].Cells[65].Value = "";
                            }
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[63].Value = 0;
                            grdMain.Rows[sRow].Cells[64].Value = "";
                            grdMain.Rows[sRow].Cells[65].Value = "";
                        }
                    }
                    //职员
                    if (sCol == 17)     // cell 17
                    {
                        oGy_Employee_View.WherePart = "";
                        
                        if (oGy_Employee_View.RefreshView())
                        {
                            if (oGy_Employee_View.GetInfoByID(oGy_Employee_View.oModel.HItemID))
                            {
                                grdMain.Rows[sRow].Cells[16].Value = oGy_Employee_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[17].Value = oGy_Employee_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[18].Value = oGy_Employee_View.omodel.HName;
                                oEdit.Text = oGy_Employee_View.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[16].Value = 0;
                                grdMain.Rows[sRow].Cells[17].Value = "";
                                grdMain.Rows[sRow].Cells[18].Value = "";
                            }
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[16].Value = 0;
                            grdMain.Rows[sRow].Cells[17].Value = "";
                            grdMain.Rows[sRow].Cells[18].Value = "";
                        }
                    }
                    //结费类型
                    if (sCol == 20)     
                    {
                        oGy_Source_View.WherePart = "";
                        if (oGy_Source_View.RefreshView())
                        {
                            if (oGy_Source_View.GetInfoByID(oGy_Source_View.oModel.HItemID))
                            {
                                grdMain.Rows[sRow].Cells[19].Value = oGy_Source_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[20].Value = oGy_Source_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[21].Value = oGy_Source_View.omodel.HName;
                            oEdit.Text = oGy_Source_View.omodel.HNumber;
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[19].Value = 0;
                            grdMain.Rows[sRow].Cells[20].Value = "";
                            grdMain.Rows[sRow].Cells[21].Value = "";
                        }
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[19].Value = 0;
                            grdMain.Rows[sRow].Cells[20].Value = "";
                            grdMain.Rows[sRow].Cells[21].Value = "";
                        }
                    }

                    //供应商
                    if (sCol == 10 || sCol == 11)
                    {
                        oIF_Supplier_View.WherePart = "";
                        if (oIF_Supplier_View.RefreshView())
                        {
                            if (oIF_Supplier_View.GetInfoByID(oIF_Supplier_View.oModel.HItemID))
                            {
                                grdMain.Rows[sRow].Cells[62].Value = oIF_Supplier_View.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[10].Value = oIF_Supplier_View.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[11].Value = oIF_Supplier_View.omodel.HName;
                       oEdit.Text = oIF_Supplier_View.omodel.HName;
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[62].Value = 0;
                            grdMain.Rows[sRow].Cells[10].Value = "";
                            grdMain.Rows[sRow].Cells[11].Value = "";
                        }
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[62].Value = 0;
                            grdMain.Rows[sRow].Cells[10].Value = "";
                            grdMain.Rows[sRow].Cells[11].Value = "";
                        }
                    }
				    break;
				case 117://F6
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
            ClsIF_Material_View oIF_Material_View = new ClsIF_Material_View();
            ClsIF_Unit_View oIF_Unit_View = new ClsIF_Unit_View();
            if (oIF_Material_View.RefreshView())
            {
                // The Tag takes the picked ID before the detail lookup, so it keeps that ID even
                // when the lookup fails and the text boxes are cleared.
                txtHMaterID.Tag = oIF_Material_View.oModel.HItemID.ToString();
                if (oIF_Material_View.GetInfoByID(oIF_Material_View.oModel.HItemID))
                {
                    txtHMaterID.Text = oIF_Material_View.omodel.HName;
                    txtHMaterNumber.Text = oIF_Material_View.omodel.HNumber;
                    txtHModel.Text = oIF_Material_View.omodel.HModel;
                    // The unit follows the material's own unit. On failure only the texts are
                    // cleared; the unit Tag is reset to "0" only through txtHUnitID_TextChanged
                    // when the name becomes empty.
                    if (oIF_Unit_View.GetInfoByID(oIF_Material_View.omodel.HUnitID))
                    {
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
			ClsPub_BLL.Sub_ClearText(txtHMaterID);	
		}
		/// <summary>
		/// 单位
		/// </summary>
		private void cmdHUnitID_Click(object sender, System.EventArgs e)
		{
            ClsIF_Unit_View oIF_Unit_View = new ClsIF_Unit_View();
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
			if(txtHSupID.Text.Trim() == "")
			{
				txtHSupID.Tag = "0";
			}

		}

		private void cmdHWorkShopID_Click(object sender, System.EventArgs e)
		{
			//選擇加工车间
            ClsIF_Department_View oIF_Department_View = new ClsIF_Department_View();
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
            return Xt_BaseBillFun.IsNullRow(Row, 3, grdMain);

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
            if (ClsPub.isBool(grdMain.Rows[grdMain.CurrentRow.Index].Cells[73].Value))
            {
                e.Cancel = true;
            }
            //根据编辑状态 单元格权限 验证
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }

		}


		#endregion

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // The summary grid is realigned on every scroll so that it keeps matching the visible
            // rows of grdMain.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();

        }
	}
}
