namespace PMReports
{
    partial class WeightPriceCashReturnsDlg
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeightPriceCashReturnsDlg));
            this.rbAdmAccountWeight = new System.Windows.Forms.RadioButton();
            this.rbAdmDorveraWeight = new System.Windows.Forms.RadioButton();
            this.tabWPCR = new System.Windows.Forms.TabControl();
            this.tabWeightData = new System.Windows.Forms.TabPage();
            this.gbUserWeightData = new System.Windows.Forms.GroupBox();
            this.chkUserAccountWeightTW = new System.Windows.Forms.CheckBox();
            this.rbUserAccountWeight = new System.Windows.Forms.RadioButton();
            this.rbUserDorveraWeight = new System.Windows.Forms.RadioButton();
            this.gbAdmWeightData = new System.Windows.Forms.GroupBox();
            this.chkAdmAccountWeightTW = new System.Windows.Forms.CheckBox();
            this.tabRAWeightReturn = new System.Windows.Forms.TabPage();
            this.gbUserWeightReturnData = new System.Windows.Forms.GroupBox();
            this.pnlUserReturn = new System.Windows.Forms.Panel();
            this.rbUserDorveraR = new System.Windows.Forms.RadioButton();
            this.rbUserCalculatedIRRR = new System.Windows.Forms.RadioButton();
            this.rbUserMarketValueR = new System.Windows.Forms.RadioButton();
            this.rbUserTimeWR = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.rbUserIRRR = new System.Windows.Forms.RadioButton();
            this.pnlUserWeight = new System.Windows.Forms.Panel();
            this.rbUserCalcW = new System.Windows.Forms.RadioButton();
            this.rbUserEqW = new System.Windows.Forms.RadioButton();
            this.rbUserMarketCapW = new System.Windows.Forms.RadioButton();
            this.rbUserPortValDorveraPricesW = new System.Windows.Forms.RadioButton();
            this.rbUserPortValAccPricesW = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.rbUserPortValW = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.gbAdmWeightReturnData = new System.Windows.Forms.GroupBox();
            this.pnlAdmReturn = new System.Windows.Forms.Panel();
            this.rbAdmDorveraR = new System.Windows.Forms.RadioButton();
            this.rbAdmCalculatedIRRR = new System.Windows.Forms.RadioButton();
            this.rbAdmMarketValueR = new System.Windows.Forms.RadioButton();
            this.rbAdmTimeWR = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.rbAdmIRRR = new System.Windows.Forms.RadioButton();
            this.pnlAdmWeight = new System.Windows.Forms.Panel();
            this.rbAdmCalcW = new System.Windows.Forms.RadioButton();
            this.rbAdmEqW = new System.Windows.Forms.RadioButton();
            this.rbAdmMarketCapW = new System.Windows.Forms.RadioButton();
            this.rbAdmPortValDorveraPricesW = new System.Windows.Forms.RadioButton();
            this.rbAdmPortValAccPricesW = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.rbAdmPortValW = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPerformanceMeasurement = new System.Windows.Forms.TabPage();
            this.gbUserPerfMeas = new System.Windows.Forms.GroupBox();
            this.rbUserOther = new System.Windows.Forms.RadioButton();
            this.rbUserSpace = new System.Windows.Forms.RadioButton();
            this.rbUserComma = new System.Windows.Forms.RadioButton();
            this.rbUserSemicolon = new System.Windows.Forms.RadioButton();
            this.rbUserTab = new System.Windows.Forms.RadioButton();
            this.cmbUserManagerName = new System.Windows.Forms.ComboBox();
            this.lblUserManagerName = new System.Windows.Forms.Label();
            this.txtUserDelimiter = new System.Windows.Forms.TextBox();
            this.lblUserDelimiter = new System.Windows.Forms.Label();
            this.txtUserFirstRow = new System.Windows.Forms.TextBox();
            this.lblUserFirstRow = new System.Windows.Forms.Label();
            this.cmbUserPortfolioCode = new System.Windows.Forms.ComboBox();
            this.cmbUserDate = new System.Windows.Forms.ComboBox();
            this.cmbUserPerformance = new System.Windows.Forms.ComboBox();
            this.lblUserPerformance = new System.Windows.Forms.Label();
            this.lblUserDate = new System.Windows.Forms.Label();
            this.lblUserPortfolioCode = new System.Windows.Forms.Label();
            this.cmbUserPortfolioName = new System.Windows.Forms.ComboBox();
            this.lblUserPortfolioName = new System.Windows.Forms.Label();
            this.cmbUserClientName = new System.Windows.Forms.ComboBox();
            this.lblUserClientName = new System.Windows.Forms.Label();
            this.gbAdmPerfMeas = new System.Windows.Forms.GroupBox();
            this.rbAdmOther = new System.Windows.Forms.RadioButton();
            this.rbAdmSpace = new System.Windows.Forms.RadioButton();
            this.rbAdmComma = new System.Windows.Forms.RadioButton();
            this.rbAdmSemicolon = new System.Windows.Forms.RadioButton();
            this.rbAdmTab = new System.Windows.Forms.RadioButton();
            this.cmbAdmManagerName = new System.Windows.Forms.ComboBox();
            this.lblAdmManagerName = new System.Windows.Forms.Label();
            this.txtAdmDelimiter = new System.Windows.Forms.TextBox();
            this.lblAdmDelimiter = new System.Windows.Forms.Label();
            this.txtAdmFirstRow = new System.Windows.Forms.TextBox();
            this.lblAdmFirstRow = new System.Windows.Forms.Label();
            this.cmbAdmPortfolioCode = new System.Windows.Forms.ComboBox();
            this.cmbAdmDate = new System.Windows.Forms.ComboBox();
            this.cmbAdmPerformance = new System.Windows.Forms.ComboBox();
            this.lblAdmPerformance = new System.Windows.Forms.Label();
            this.lblAdmDate = new System.Windows.Forms.Label();
            this.lblAdmPortfolioCode = new System.Windows.Forms.Label();
            this.cmbAdmPortfolioName = new System.Windows.Forms.ComboBox();
            this.lblAdmPortfolioName = new System.Windows.Forms.Label();
            this.cmbAdmClientName = new System.Windows.Forms.ComboBox();
            this.lblAdmClientName = new System.Windows.Forms.Label();
            this.tabClippingOption = new System.Windows.Forms.TabPage();
            this.gbUserClip = new System.Windows.Forms.GroupBox();
            this.chkUserClip = new System.Windows.Forms.CheckBox();
            this.gbAdmClip = new System.Windows.Forms.GroupBox();
            this.chkAdmClip = new System.Windows.Forms.CheckBox();
            this.tabWPCR.SuspendLayout();
            this.tabWeightData.SuspendLayout();
            this.gbUserWeightData.SuspendLayout();
            this.gbAdmWeightData.SuspendLayout();
            this.tabRAWeightReturn.SuspendLayout();
            this.gbUserWeightReturnData.SuspendLayout();
            this.pnlUserReturn.SuspendLayout();
            this.pnlUserWeight.SuspendLayout();
            this.gbAdmWeightReturnData.SuspendLayout();
            this.pnlAdmReturn.SuspendLayout();
            this.pnlAdmWeight.SuspendLayout();
            this.tabPerformanceMeasurement.SuspendLayout();
            this.gbUserPerfMeas.SuspendLayout();
            this.gbAdmPerfMeas.SuspendLayout();
            this.tabClippingOption.SuspendLayout();
            this.gbUserClip.SuspendLayout();
            this.gbAdmClip.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbAdmAccountWeight
            // 
            this.rbAdmAccountWeight.AutoSize = true;
            this.rbAdmAccountWeight.Checked = true;
            this.rbAdmAccountWeight.Location = new System.Drawing.Point(17, 36);
            this.rbAdmAccountWeight.Name = "rbAdmAccountWeight";
            this.rbAdmAccountWeight.Size = new System.Drawing.Size(218, 17);
            this.rbAdmAccountWeight.TabIndex = 12;
            this.rbAdmAccountWeight.TabStop = true;
            this.rbAdmAccountWeight.Text = "Account  Weight and Return Data";
            this.rbAdmAccountWeight.UseVisualStyleBackColor = true;
            // 
            // rbAdmDorveraWeight
            // 
            this.rbAdmDorveraWeight.AutoSize = true;
            this.rbAdmDorveraWeight.Location = new System.Drawing.Point(17, 88);
            this.rbAdmDorveraWeight.Name = "rbAdmDorveraWeight";
            this.rbAdmDorveraWeight.Size = new System.Drawing.Size(95, 17);
            this.rbAdmDorveraWeight.TabIndex = 13;
            this.rbAdmDorveraWeight.Text = "Dorvera  Data";
            this.rbAdmDorveraWeight.UseVisualStyleBackColor = true;
            // 
            // tabWPCR
            // 
            this.tabWPCR.Controls.Add(this.tabWeightData);
            this.tabWPCR.Controls.Add(this.tabRAWeightReturn);
            this.tabWPCR.Controls.Add(this.tabPerformanceMeasurement);
            this.tabWPCR.Controls.Add(this.tabClippingOption);
            this.tabWPCR.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabWPCR.Location = new System.Drawing.Point(0, 0);
            this.tabWPCR.Name = "tabWPCR";
            this.tabWPCR.SelectedIndex = 0;
            this.tabWPCR.Size = new System.Drawing.Size(949, 522);
            this.tabWPCR.TabIndex = 14;
            // 
            // tabWeightData
            // 
            this.tabWeightData.Controls.Add(this.gbUserWeightData);
            this.tabWeightData.Controls.Add(this.gbAdmWeightData);
            this.tabWeightData.Location = new System.Drawing.Point(4, 22);
            this.tabWeightData.Name = "tabWeightData";
            this.tabWeightData.Padding = new System.Windows.Forms.Padding(3);
            this.tabWeightData.Size = new System.Drawing.Size(941, 496);
            this.tabWeightData.TabIndex = 1;
            this.tabWeightData.Text = "Characteristic Snapshot";
            this.tabWeightData.UseVisualStyleBackColor = true;
            // 
            // gbUserWeightData
            // 
            this.gbUserWeightData.Controls.Add(this.chkUserAccountWeightTW);
            this.gbUserWeightData.Controls.Add(this.rbUserAccountWeight);
            this.gbUserWeightData.Controls.Add(this.rbUserDorveraWeight);
            this.gbUserWeightData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbUserWeightData.Location = new System.Drawing.Point(6, 235);
            this.gbUserWeightData.Name = "gbUserWeightData";
            this.gbUserWeightData.Size = new System.Drawing.Size(927, 214);
            this.gbUserWeightData.TabIndex = 2;
            this.gbUserWeightData.TabStop = false;
            this.gbUserWeightData.Text = "User Weight Data Source";
            // 
            // chkUserAccountWeightTW
            // 
            this.chkUserAccountWeightTW.AutoSize = true;
            this.chkUserAccountWeightTW.Checked = true;
            this.chkUserAccountWeightTW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUserAccountWeightTW.Location = new System.Drawing.Point(50, 58);
            this.chkUserAccountWeightTW.Name = "chkUserAccountWeightTW";
            this.chkUserAccountWeightTW.Size = new System.Drawing.Size(284, 17);
            this.chkUserAccountWeightTW.TabIndex = 16;
            this.chkUserAccountWeightTW.Text = "Dorvera Time-Weighted and Return Calculation";
            this.chkUserAccountWeightTW.UseVisualStyleBackColor = true;
            this.chkUserAccountWeightTW.Visible = false;
            // 
            // rbUserAccountWeight
            // 
            this.rbUserAccountWeight.AutoSize = true;
            this.rbUserAccountWeight.Checked = true;
            this.rbUserAccountWeight.Location = new System.Drawing.Point(14, 35);
            this.rbUserAccountWeight.Name = "rbUserAccountWeight";
            this.rbUserAccountWeight.Size = new System.Drawing.Size(214, 17);
            this.rbUserAccountWeight.TabIndex = 14;
            this.rbUserAccountWeight.TabStop = true;
            this.rbUserAccountWeight.Text = "Account Weight and Return Data";
            this.rbUserAccountWeight.UseVisualStyleBackColor = true;
            // 
            // rbUserDorveraWeight
            // 
            this.rbUserDorveraWeight.AutoSize = true;
            this.rbUserDorveraWeight.Location = new System.Drawing.Point(14, 88);
            this.rbUserDorveraWeight.Name = "rbUserDorveraWeight";
            this.rbUserDorveraWeight.Size = new System.Drawing.Size(95, 17);
            this.rbUserDorveraWeight.TabIndex = 15;
            this.rbUserDorveraWeight.Text = "Dorvera  Data";
            this.rbUserDorveraWeight.UseVisualStyleBackColor = true;
            // 
            // gbAdmWeightData
            // 
            this.gbAdmWeightData.Controls.Add(this.chkAdmAccountWeightTW);
            this.gbAdmWeightData.Controls.Add(this.rbAdmAccountWeight);
            this.gbAdmWeightData.Controls.Add(this.rbAdmDorveraWeight);
            this.gbAdmWeightData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAdmWeightData.Location = new System.Drawing.Point(3, 6);
            this.gbAdmWeightData.Name = "gbAdmWeightData";
            this.gbAdmWeightData.Size = new System.Drawing.Size(930, 214);
            this.gbAdmWeightData.TabIndex = 1;
            this.gbAdmWeightData.TabStop = false;
            this.gbAdmWeightData.Text = "Administrator Weight Data Source - Firmwide Default";
            // 
            // chkAdmAccountWeightTW
            // 
            this.chkAdmAccountWeightTW.AutoSize = true;
            this.chkAdmAccountWeightTW.Checked = true;
            this.chkAdmAccountWeightTW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAdmAccountWeightTW.Location = new System.Drawing.Point(53, 60);
            this.chkAdmAccountWeightTW.Name = "chkAdmAccountWeightTW";
            this.chkAdmAccountWeightTW.Size = new System.Drawing.Size(284, 17);
            this.chkAdmAccountWeightTW.TabIndex = 14;
            this.chkAdmAccountWeightTW.Text = "Dorvera Time-Weighted and Return Calculation";
            this.chkAdmAccountWeightTW.UseVisualStyleBackColor = true;
            this.chkAdmAccountWeightTW.Visible = false;
            // 
            // tabRAWeightReturn
            // 
            this.tabRAWeightReturn.Controls.Add(this.gbUserWeightReturnData);
            this.tabRAWeightReturn.Controls.Add(this.gbAdmWeightReturnData);
            this.tabRAWeightReturn.Location = new System.Drawing.Point(4, 22);
            this.tabRAWeightReturn.Name = "tabRAWeightReturn";
            this.tabRAWeightReturn.Padding = new System.Windows.Forms.Padding(3);
            this.tabRAWeightReturn.Size = new System.Drawing.Size(941, 496);
            this.tabRAWeightReturn.TabIndex = 3;
            this.tabRAWeightReturn.Text = "Performance Attribution";
            this.tabRAWeightReturn.UseVisualStyleBackColor = true;
            // 
            // gbUserWeightReturnData
            // 
            this.gbUserWeightReturnData.Controls.Add(this.pnlUserReturn);
            this.gbUserWeightReturnData.Controls.Add(this.pnlUserWeight);
            this.gbUserWeightReturnData.Controls.Add(this.label7);
            this.gbUserWeightReturnData.Controls.Add(this.label8);
            this.gbUserWeightReturnData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbUserWeightReturnData.Location = new System.Drawing.Point(8, 235);
            this.gbUserWeightReturnData.Name = "gbUserWeightReturnData";
            this.gbUserWeightReturnData.Size = new System.Drawing.Size(927, 214);
            this.gbUserWeightReturnData.TabIndex = 4;
            this.gbUserWeightReturnData.TabStop = false;
            this.gbUserWeightReturnData.Text = "User Weight Data Source";
            // 
            // pnlUserReturn
            // 
            this.pnlUserReturn.Controls.Add(this.rbUserDorveraR);
            this.pnlUserReturn.Controls.Add(this.rbUserCalculatedIRRR);
            this.pnlUserReturn.Controls.Add(this.rbUserMarketValueR);
            this.pnlUserReturn.Controls.Add(this.rbUserTimeWR);
            this.pnlUserReturn.Controls.Add(this.label3);
            this.pnlUserReturn.Controls.Add(this.rbUserIRRR);
            this.pnlUserReturn.Location = new System.Drawing.Point(480, 25);
            this.pnlUserReturn.Name = "pnlUserReturn";
            this.pnlUserReturn.Size = new System.Drawing.Size(437, 155);
            this.pnlUserReturn.TabIndex = 40;
            // 
            // rbUserDorveraR
            // 
            this.rbUserDorveraR.AutoSize = true;
            this.rbUserDorveraR.Location = new System.Drawing.Point(14, 50);
            this.rbUserDorveraR.Name = "rbUserDorveraR";
            this.rbUserDorveraR.Size = new System.Drawing.Size(135, 17);
            this.rbUserDorveraR.TabIndex = 42;
            this.rbUserDorveraR.Tag = RETURN_CALC.ZR;
            this.rbUserDorveraR.Text = "Dorvera Total Return";
            this.rbUserDorveraR.UseVisualStyleBackColor = true;
            // 
            // rbUserCalculatedIRRR
            // 
            this.rbUserCalculatedIRRR.AutoSize = true;
            this.rbUserCalculatedIRRR.Location = new System.Drawing.Point(236, 27);
            this.rbUserCalculatedIRRR.Name = "rbUserCalculatedIRRR";
            this.rbUserCalculatedIRRR.Size = new System.Drawing.Size(153, 17);
            this.rbUserCalculatedIRRR.TabIndex = 41;
            this.rbUserCalculatedIRRR.Tag = RETURN_CALC.CALCIRR;
            this.rbUserCalculatedIRRR.Text = "Calculated IRR Values";
            this.rbUserCalculatedIRRR.UseVisualStyleBackColor = true;
            // 
            // rbUserMarketValueR
            // 
            this.rbUserMarketValueR.AutoSize = true;
            this.rbUserMarketValueR.Location = new System.Drawing.Point(14, 111);
            this.rbUserMarketValueR.Name = "rbUserMarketValueR";
            this.rbUserMarketValueR.Size = new System.Drawing.Size(100, 17);
            this.rbUserMarketValueR.TabIndex = 40;
            this.rbUserMarketValueR.Tag = RETURN_CALC.MVR;
            this.rbUserMarketValueR.Text = "Market Value";
            this.rbUserMarketValueR.UseVisualStyleBackColor = true;
            this.rbUserMarketValueR.Visible = false;
            // 
            // rbUserTimeWR
            // 
            this.rbUserTimeWR.AutoSize = true;
            this.rbUserTimeWR.Location = new System.Drawing.Point(236, 50);
            this.rbUserTimeWR.Name = "rbUserTimeWR";
            this.rbUserTimeWR.Size = new System.Drawing.Size(180, 17);
            this.rbUserTimeWR.TabIndex = 39;
            this.rbUserTimeWR.Tag = RETURN_CALC.TWR;
            this.rbUserTimeWR.Text = "Time Weight Return Values";
            this.rbUserTimeWR.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(-3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 38;
            this.label3.Text = "Return Data";
            // 
            // rbUserIRRR
            // 
            this.rbUserIRRR.AutoSize = true;
            this.rbUserIRRR.Checked = true;
            this.rbUserIRRR.Location = new System.Drawing.Point(14, 27);
            this.rbUserIRRR.Name = "rbUserIRRR";
            this.rbUserIRRR.Size = new System.Drawing.Size(174, 17);
            this.rbUserIRRR.TabIndex = 37;
            this.rbUserIRRR.TabStop = true;
            this.rbUserIRRR.Tag = RETURN_CALC.IRR;
            this.rbUserIRRR.Text = "Total Return / IRR Values";
            this.rbUserIRRR.UseVisualStyleBackColor = true;
            // 
            // pnlUserWeight
            // 
            this.pnlUserWeight.Controls.Add(this.rbUserCalcW);
            this.pnlUserWeight.Controls.Add(this.rbUserEqW);
            this.pnlUserWeight.Controls.Add(this.rbUserMarketCapW);
            this.pnlUserWeight.Controls.Add(this.rbUserPortValDorveraPricesW);
            this.pnlUserWeight.Controls.Add(this.rbUserPortValAccPricesW);
            this.pnlUserWeight.Controls.Add(this.label4);
            this.pnlUserWeight.Controls.Add(this.rbUserPortValW);
            this.pnlUserWeight.Location = new System.Drawing.Point(3, 25);
            this.pnlUserWeight.Name = "pnlUserWeight";
            this.pnlUserWeight.Size = new System.Drawing.Size(437, 155);
            this.pnlUserWeight.TabIndex = 39;
            // 
            // rbUserCalcW
            // 
            this.rbUserCalcW.AutoSize = true;
            this.rbUserCalcW.Location = new System.Drawing.Point(242, 27);
            this.rbUserCalcW.Name = "rbUserCalcW";
            this.rbUserCalcW.Size = new System.Drawing.Size(135, 17);
            this.rbUserCalcW.TabIndex = 37;
            this.rbUserCalcW.Tag = WEIGHT_CALC.CALCWEIGHT;
            this.rbUserCalcW.Text = "Calculated Weights";
            this.rbUserCalcW.UseVisualStyleBackColor = true;
            // 
            // rbUserEqW
            // 
            this.rbUserEqW.AutoSize = true;
            this.rbUserEqW.Location = new System.Drawing.Point(242, 73);
            this.rbUserEqW.Name = "rbUserEqW";
            this.rbUserEqW.Size = new System.Drawing.Size(124, 17);
            this.rbUserEqW.TabIndex = 36;
            this.rbUserEqW.Tag = WEIGHT_CALC.EW;
            this.rbUserEqW.Text = "Equally Weighted";
            this.rbUserEqW.UseVisualStyleBackColor = true;
            // 
            // rbUserMarketCapW
            // 
            this.rbUserMarketCapW.AutoSize = true;
            this.rbUserMarketCapW.Location = new System.Drawing.Point(242, 50);
            this.rbUserMarketCapW.Name = "rbUserMarketCapW";
            this.rbUserMarketCapW.Size = new System.Drawing.Size(148, 17);
            this.rbUserMarketCapW.TabIndex = 35;
            this.rbUserMarketCapW.Tag = WEIGHT_CALC.MC;
            this.rbUserMarketCapW.Text = "Market Cap Weighted";
            this.rbUserMarketCapW.UseVisualStyleBackColor = true;
            // 
            // rbUserPortValDorveraPricesW
            // 
            this.rbUserPortValDorveraPricesW.AutoSize = true;
            this.rbUserPortValDorveraPricesW.Location = new System.Drawing.Point(20, 73);
            this.rbUserPortValDorveraPricesW.Name = "rbUserPortValDorveraPricesW";
            this.rbUserPortValDorveraPricesW.Size = new System.Drawing.Size(194, 17);
            this.rbUserPortValDorveraPricesW.TabIndex = 34;
            this.rbUserPortValDorveraPricesW.Tag = WEIGHT_CALC.PVZP;
            this.rbUserPortValDorveraPricesW.Text = "Portfolio Value - Dorvera Prices";
            this.rbUserPortValDorveraPricesW.UseVisualStyleBackColor = true;
            // 
            // rbUserPortValAccPricesW
            // 
            this.rbUserPortValAccPricesW.AutoSize = true;
            this.rbUserPortValAccPricesW.Location = new System.Drawing.Point(20, 50);
            this.rbUserPortValAccPricesW.Name = "rbUserPortValAccPricesW";
            this.rbUserPortValAccPricesW.Size = new System.Drawing.Size(206, 17);
            this.rbUserPortValAccPricesW.TabIndex = 33;
            this.rbUserPortValAccPricesW.Tag = WEIGHT_CALC.PVAP;
            this.rbUserPortValAccPricesW.Text = "Portfolio Value - Account Prices";
            this.rbUserPortValAccPricesW.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "Account  Weight";
            // 
            // rbUserPortValW
            // 
            this.rbUserPortValW.AutoSize = true;
            this.rbUserPortValW.Checked = true;
            this.rbUserPortValW.Location = new System.Drawing.Point(20, 27);
            this.rbUserPortValW.Name = "rbUserPortValW";
            this.rbUserPortValW.Size = new System.Drawing.Size(166, 17);
            this.rbUserPortValW.TabIndex = 31;
            this.rbUserPortValW.TabStop = true;
            this.rbUserPortValW.Tag = WEIGHT_CALC.PVW;
            this.rbUserPortValW.Text = "Portfolio Value - Weights";
            this.rbUserPortValW.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(477, 183);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(263, 13);
            this.label7.TabIndex = 38;
            this.label7.Text = "If Prices are not available, Dorvera Prices will be applied";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(3, 183);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(440, 33);
            this.label8.TabIndex = 37;
            this.label8.Text = "If weights are not available, they will be calculated using shares, or else marke" +
    "t cap weight will be applied";
            // 
            // gbAdmWeightReturnData
            // 
            this.gbAdmWeightReturnData.Controls.Add(this.pnlAdmReturn);
            this.gbAdmWeightReturnData.Controls.Add(this.pnlAdmWeight);
            this.gbAdmWeightReturnData.Controls.Add(this.label6);
            this.gbAdmWeightReturnData.Controls.Add(this.label5);
            this.gbAdmWeightReturnData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAdmWeightReturnData.Location = new System.Drawing.Point(5, 6);
            this.gbAdmWeightReturnData.Name = "gbAdmWeightReturnData";
            this.gbAdmWeightReturnData.Size = new System.Drawing.Size(930, 214);
            this.gbAdmWeightReturnData.TabIndex = 3;
            this.gbAdmWeightReturnData.TabStop = false;
            this.gbAdmWeightReturnData.Text = "Administrator Weight Data Source - Firmwide Default";
            // 
            // pnlAdmReturn
            // 
            this.pnlAdmReturn.Controls.Add(this.rbAdmDorveraR);
            this.pnlAdmReturn.Controls.Add(this.rbAdmCalculatedIRRR);
            this.pnlAdmReturn.Controls.Add(this.rbAdmMarketValueR);
            this.pnlAdmReturn.Controls.Add(this.rbAdmTimeWR);
            this.pnlAdmReturn.Controls.Add(this.label2);
            this.pnlAdmReturn.Controls.Add(this.rbAdmIRRR);
            this.pnlAdmReturn.Location = new System.Drawing.Point(483, 20);
            this.pnlAdmReturn.Name = "pnlAdmReturn";
            this.pnlAdmReturn.Size = new System.Drawing.Size(437, 155);
            this.pnlAdmReturn.TabIndex = 28;
            // 
            // rbAdmDorveraR
            // 
            this.rbAdmDorveraR.AutoSize = true;
            this.rbAdmDorveraR.Location = new System.Drawing.Point(14, 50);
            this.rbAdmDorveraR.Name = "rbAdmDorveraR";
            this.rbAdmDorveraR.Size = new System.Drawing.Size(135, 17);
            this.rbAdmDorveraR.TabIndex = 30;
            this.rbAdmDorveraR.Tag = RETURN_CALC.ZR;
            this.rbAdmDorveraR.Text = "Dorvera Total Return";
            this.rbAdmDorveraR.UseVisualStyleBackColor = true;
            // 
            // rbAdmCalculatedIRRR
            // 
            this.rbAdmCalculatedIRRR.AutoSize = true;
            this.rbAdmCalculatedIRRR.Location = new System.Drawing.Point(236, 27);
            this.rbAdmCalculatedIRRR.Name = "rbAdmCalculatedIRRR";
            this.rbAdmCalculatedIRRR.Size = new System.Drawing.Size(153, 17);
            this.rbAdmCalculatedIRRR.TabIndex = 29;
            this.rbAdmCalculatedIRRR.Tag = RETURN_CALC.CALCIRR;
            this.rbAdmCalculatedIRRR.Text = "Calculated IRR Values";
            this.rbAdmCalculatedIRRR.UseVisualStyleBackColor = true;
            // 
            // rbAdmMarketValueR
            // 
            this.rbAdmMarketValueR.AutoSize = true;
            this.rbAdmMarketValueR.Location = new System.Drawing.Point(14, 99);
            this.rbAdmMarketValueR.Name = "rbAdmMarketValueR";
            this.rbAdmMarketValueR.Size = new System.Drawing.Size(100, 17);
            this.rbAdmMarketValueR.TabIndex = 28;
            this.rbAdmMarketValueR.Tag = RETURN_CALC.MVR;
            this.rbAdmMarketValueR.Text = "Market Value";
            this.rbAdmMarketValueR.UseVisualStyleBackColor = true;
            this.rbAdmMarketValueR.Visible = false;
            // 
            // rbAdmTimeWR
            // 
            this.rbAdmTimeWR.AutoSize = true;
            this.rbAdmTimeWR.Location = new System.Drawing.Point(236, 50);
            this.rbAdmTimeWR.Name = "rbAdmTimeWR";
            this.rbAdmTimeWR.Size = new System.Drawing.Size(180, 17);
            this.rbAdmTimeWR.TabIndex = 27;
            this.rbAdmTimeWR.Tag = RETURN_CALC.TWR;
            this.rbAdmTimeWR.Text = "Time Weight Return Values";
            this.rbAdmTimeWR.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Return Data";
            // 
            // rbAdmIRRR
            // 
            this.rbAdmIRRR.AutoSize = true;
            this.rbAdmIRRR.Checked = true;
            this.rbAdmIRRR.Location = new System.Drawing.Point(14, 27);
            this.rbAdmIRRR.Name = "rbAdmIRRR";
            this.rbAdmIRRR.Size = new System.Drawing.Size(174, 17);
            this.rbAdmIRRR.TabIndex = 25;
            this.rbAdmIRRR.TabStop = true;
            this.rbAdmIRRR.Tag = RETURN_CALC.IRR;
            this.rbAdmIRRR.Text = "Total Return / IRR Values";
            this.rbAdmIRRR.UseVisualStyleBackColor = true;
            // 
            // pnlAdmWeight
            // 
            this.pnlAdmWeight.Controls.Add(this.rbAdmCalcW);
            this.pnlAdmWeight.Controls.Add(this.rbAdmEqW);
            this.pnlAdmWeight.Controls.Add(this.rbAdmMarketCapW);
            this.pnlAdmWeight.Controls.Add(this.rbAdmPortValDorveraPricesW);
            this.pnlAdmWeight.Controls.Add(this.rbAdmPortValAccPricesW);
            this.pnlAdmWeight.Controls.Add(this.label1);
            this.pnlAdmWeight.Controls.Add(this.rbAdmPortValW);
            this.pnlAdmWeight.Location = new System.Drawing.Point(6, 20);
            this.pnlAdmWeight.Name = "pnlAdmWeight";
            this.pnlAdmWeight.Size = new System.Drawing.Size(437, 155);
            this.pnlAdmWeight.TabIndex = 27;
            // 
            // rbAdmCalcW
            // 
            this.rbAdmCalcW.AutoSize = true;
            this.rbAdmCalcW.Location = new System.Drawing.Point(242, 27);
            this.rbAdmCalcW.Name = "rbAdmCalcW";
            this.rbAdmCalcW.Size = new System.Drawing.Size(135, 17);
            this.rbAdmCalcW.TabIndex = 31;
            this.rbAdmCalcW.Tag = WEIGHT_CALC.CALCWEIGHT;
            this.rbAdmCalcW.Text = "Calculated Weights";
            this.rbAdmCalcW.UseVisualStyleBackColor = true;
            // 
            // rbAdmEqW
            // 
            this.rbAdmEqW.AutoSize = true;
            this.rbAdmEqW.Location = new System.Drawing.Point(242, 73);
            this.rbAdmEqW.Name = "rbAdmEqW";
            this.rbAdmEqW.Size = new System.Drawing.Size(124, 17);
            this.rbAdmEqW.TabIndex = 30;
            this.rbAdmEqW.Tag = WEIGHT_CALC.EW;
            this.rbAdmEqW.Text = "Equally Weighted";
            this.rbAdmEqW.UseVisualStyleBackColor = true;
            // 
            // rbAdmMarketCapW
            // 
            this.rbAdmMarketCapW.AutoSize = true;
            this.rbAdmMarketCapW.Location = new System.Drawing.Point(242, 50);
            this.rbAdmMarketCapW.Name = "rbAdmMarketCapW";
            this.rbAdmMarketCapW.Size = new System.Drawing.Size(148, 17);
            this.rbAdmMarketCapW.TabIndex = 29;
            this.rbAdmMarketCapW.Tag = WEIGHT_CALC.MC;
            this.rbAdmMarketCapW.Text = "Market Cap Weighted";
            this.rbAdmMarketCapW.UseVisualStyleBackColor = true;
            // 
            // rbAdmPortValDorveraPricesW
            // 
            this.rbAdmPortValDorveraPricesW.AutoSize = true;
            this.rbAdmPortValDorveraPricesW.Location = new System.Drawing.Point(20, 73);
            this.rbAdmPortValDorveraPricesW.Name = "rbAdmPortValDorveraPricesW";
            this.rbAdmPortValDorveraPricesW.Size = new System.Drawing.Size(194, 17);
            this.rbAdmPortValDorveraPricesW.TabIndex = 28;
            this.rbAdmPortValDorveraPricesW.Tag = WEIGHT_CALC.PVZP;
            this.rbAdmPortValDorveraPricesW.Text = "Portfolio Value - Dorvera Prices";
            this.rbAdmPortValDorveraPricesW.UseVisualStyleBackColor = true;
            // 
            // rbAdmPortValAccPricesW
            // 
            this.rbAdmPortValAccPricesW.AutoSize = true;
            this.rbAdmPortValAccPricesW.Location = new System.Drawing.Point(20, 50);
            this.rbAdmPortValAccPricesW.Name = "rbAdmPortValAccPricesW";
            this.rbAdmPortValAccPricesW.Size = new System.Drawing.Size(206, 17);
            this.rbAdmPortValAccPricesW.TabIndex = 27;
            this.rbAdmPortValAccPricesW.Tag = WEIGHT_CALC.PVAP;
            this.rbAdmPortValAccPricesW.Text = "Portfolio Value - Account Prices";
            this.rbAdmPortValAccPricesW.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Account  Weight";
            // 
            // rbAdmPortValW
            // 
            this.rbAdmPortValW.AutoSize = true;
            this.rbAdmPortValW.Checked = true;
            this.rbAdmPortValW.Location = new System.Drawing.Point(20, 27);
            this.rbAdmPortValW.Name = "rbAdmPortValW";
            this.rbAdmPortValW.Size = new System.Drawing.Size(166, 17);
            this.rbAdmPortValW.TabIndex = 25;
            this.rbAdmPortValW.TabStop = true;
            this.rbAdmPortValW.Tag = WEIGHT_CALC.PVW;
            this.rbAdmPortValW.Text = "Portfolio Value - Weights";
            this.rbAdmPortValW.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(480, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(263, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "If Prices are not available, Dorvera Prices will be applied";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 178);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(440, 33);
            this.label5.TabIndex = 25;
            this.label5.Text = "If weights are not available, they will be calculated using shares, or else marke" +
    "t cap weight will be applied";
            // 
            // tabPerformanceMeasurement
            // 
            this.tabPerformanceMeasurement.Controls.Add(this.gbUserPerfMeas);
            this.tabPerformanceMeasurement.Controls.Add(this.gbAdmPerfMeas);
            this.tabPerformanceMeasurement.Location = new System.Drawing.Point(4, 22);
            this.tabPerformanceMeasurement.Name = "tabPerformanceMeasurement";
            this.tabPerformanceMeasurement.Size = new System.Drawing.Size(941, 496);
            this.tabPerformanceMeasurement.TabIndex = 4;
            this.tabPerformanceMeasurement.Text = "Performance Measurement";
            this.tabPerformanceMeasurement.UseVisualStyleBackColor = true;
            // 
            // gbUserPerfMeas
            // 
            this.gbUserPerfMeas.Controls.Add(this.rbUserOther);
            this.gbUserPerfMeas.Controls.Add(this.rbUserSpace);
            this.gbUserPerfMeas.Controls.Add(this.rbUserComma);
            this.gbUserPerfMeas.Controls.Add(this.rbUserSemicolon);
            this.gbUserPerfMeas.Controls.Add(this.rbUserTab);
            this.gbUserPerfMeas.Controls.Add(this.cmbUserManagerName);
            this.gbUserPerfMeas.Controls.Add(this.lblUserManagerName);
            this.gbUserPerfMeas.Controls.Add(this.txtUserDelimiter);
            this.gbUserPerfMeas.Controls.Add(this.lblUserDelimiter);
            this.gbUserPerfMeas.Controls.Add(this.txtUserFirstRow);
            this.gbUserPerfMeas.Controls.Add(this.lblUserFirstRow);
            this.gbUserPerfMeas.Controls.Add(this.cmbUserPortfolioCode);
            this.gbUserPerfMeas.Controls.Add(this.cmbUserDate);
            this.gbUserPerfMeas.Controls.Add(this.cmbUserPerformance);
            this.gbUserPerfMeas.Controls.Add(this.lblUserPerformance);
            this.gbUserPerfMeas.Controls.Add(this.lblUserDate);
            this.gbUserPerfMeas.Controls.Add(this.lblUserPortfolioCode);
            this.gbUserPerfMeas.Controls.Add(this.cmbUserPortfolioName);
            this.gbUserPerfMeas.Controls.Add(this.lblUserPortfolioName);
            this.gbUserPerfMeas.Controls.Add(this.cmbUserClientName);
            this.gbUserPerfMeas.Controls.Add(this.lblUserClientName);
            this.gbUserPerfMeas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbUserPerfMeas.Location = new System.Drawing.Point(3, 182);
            this.gbUserPerfMeas.Name = "gbUserPerfMeas";
            this.gbUserPerfMeas.Size = new System.Drawing.Size(930, 179);
            this.gbUserPerfMeas.TabIndex = 3;
            this.gbUserPerfMeas.TabStop = false;
            this.gbUserPerfMeas.Text = "User Performance Data Source ";
            // 
            // rbUserOther
            // 
            this.rbUserOther.AutoSize = true;
            this.rbUserOther.Checked = true;
            this.rbUserOther.Location = new System.Drawing.Point(643, 128);
            this.rbUserOther.Name = "rbUserOther";
            this.rbUserOther.Size = new System.Drawing.Size(56, 17);
            this.rbUserOther.TabIndex = 26;
            this.rbUserOther.TabStop = true;
            this.rbUserOther.Text = "Other";
            this.rbUserOther.UseVisualStyleBackColor = true;
            // 
            // rbUserSpace
            // 
            this.rbUserSpace.AutoSize = true;
            this.rbUserSpace.Location = new System.Drawing.Point(539, 151);
            this.rbUserSpace.Name = "rbUserSpace";
            this.rbUserSpace.Size = new System.Drawing.Size(61, 17);
            this.rbUserSpace.TabIndex = 25;
            this.rbUserSpace.Text = "Space";
            this.rbUserSpace.UseVisualStyleBackColor = true;
            // 
            // rbUserComma
            // 
            this.rbUserComma.AutoSize = true;
            this.rbUserComma.Location = new System.Drawing.Point(539, 128);
            this.rbUserComma.Name = "rbUserComma";
            this.rbUserComma.Size = new System.Drawing.Size(65, 17);
            this.rbUserComma.TabIndex = 24;
            this.rbUserComma.Text = "Comma";
            this.rbUserComma.UseVisualStyleBackColor = true;
            // 
            // rbUserSemicolon
            // 
            this.rbUserSemicolon.AutoSize = true;
            this.rbUserSemicolon.Location = new System.Drawing.Point(453, 151);
            this.rbUserSemicolon.Name = "rbUserSemicolon";
            this.rbUserSemicolon.Size = new System.Drawing.Size(83, 17);
            this.rbUserSemicolon.TabIndex = 23;
            this.rbUserSemicolon.Text = "Semicolon";
            this.rbUserSemicolon.UseVisualStyleBackColor = true;
            // 
            // rbUserTab
            // 
            this.rbUserTab.AutoSize = true;
            this.rbUserTab.Location = new System.Drawing.Point(453, 128);
            this.rbUserTab.Name = "rbUserTab";
            this.rbUserTab.Size = new System.Drawing.Size(47, 17);
            this.rbUserTab.TabIndex = 22;
            this.rbUserTab.Text = "Tab";
            this.rbUserTab.UseVisualStyleBackColor = true;
            // 
            // cmbUserManagerName
            // 
            this.cmbUserManagerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserManagerName.FormattingEnabled = true;
            this.cmbUserManagerName.Items.AddRange(new object[] {
            "1(A)",
            "2(B)",
            "3(C)",
            "4(D)",
            "5(E)",
            "6(F)",
            "7(G)",
            "8(H)",
            "9(I)",
            "10(J)",
            "11(K)",
            "12(L)",
            "13(M)",
            "14(N)",
            "15(O)",
            "16(P)"});
            this.cmbUserManagerName.Location = new System.Drawing.Point(161, 40);
            this.cmbUserManagerName.Name = "cmbUserManagerName";
            this.cmbUserManagerName.Size = new System.Drawing.Size(121, 21);
            this.cmbUserManagerName.TabIndex = 18;
            // 
            // lblUserManagerName
            // 
            this.lblUserManagerName.AutoSize = true;
            this.lblUserManagerName.Location = new System.Drawing.Point(11, 40);
            this.lblUserManagerName.Name = "lblUserManagerName";
            this.lblUserManagerName.Size = new System.Drawing.Size(141, 13);
            this.lblUserManagerName.TabIndex = 17;
            this.lblUserManagerName.Text = "Manager Name Column:";
            // 
            // txtUserDelimiter
            // 
            this.txtUserDelimiter.Location = new System.Drawing.Point(704, 124);
            this.txtUserDelimiter.Name = "txtUserDelimiter";
            this.txtUserDelimiter.Size = new System.Drawing.Size(23, 20);
            this.txtUserDelimiter.TabIndex = 16;
            this.txtUserDelimiter.Text = "|";
            this.txtUserDelimiter.TextChanged += new System.EventHandler(this.txtUserDelimiter_TextChanged);
            // 
            // lblUserDelimiter
            // 
            this.lblUserDelimiter.AutoSize = true;
            this.lblUserDelimiter.Location = new System.Drawing.Point(327, 127);
            this.lblUserDelimiter.Name = "lblUserDelimiter";
            this.lblUserDelimiter.Size = new System.Drawing.Size(60, 13);
            this.lblUserDelimiter.TabIndex = 15;
            this.lblUserDelimiter.Text = "Delimiter:";
            // 
            // txtUserFirstRow
            // 
            this.txtUserFirstRow.Location = new System.Drawing.Point(456, 98);
            this.txtUserFirstRow.Name = "txtUserFirstRow";
            this.txtUserFirstRow.Size = new System.Drawing.Size(121, 20);
            this.txtUserFirstRow.TabIndex = 12;
            this.txtUserFirstRow.Text = "4";
            // 
            // lblUserFirstRow
            // 
            this.lblUserFirstRow.AutoSize = true;
            this.lblUserFirstRow.Location = new System.Drawing.Point(327, 98);
            this.lblUserFirstRow.Name = "lblUserFirstRow";
            this.lblUserFirstRow.Size = new System.Drawing.Size(95, 13);
            this.lblUserFirstRow.TabIndex = 11;
            this.lblUserFirstRow.Text = "First Data Row:";
            // 
            // cmbUserPortfolioCode
            // 
            this.cmbUserPortfolioCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserPortfolioCode.FormattingEnabled = true;
            this.cmbUserPortfolioCode.Items.AddRange(new object[] {
            "1(A)",
            "2(B)",
            "3(C)",
            "4(D)",
            "5(E)",
            "6(F)",
            "7(G)",
            "8(H)",
            "9(I)",
            "10(J)",
            "11(K)",
            "12(L)",
            "13(M)",
            "14(N)",
            "15(O)",
            "16(P)"});
            this.cmbUserPortfolioCode.Location = new System.Drawing.Point(161, 127);
            this.cmbUserPortfolioCode.Name = "cmbUserPortfolioCode";
            this.cmbUserPortfolioCode.Size = new System.Drawing.Size(121, 21);
            this.cmbUserPortfolioCode.TabIndex = 10;
            // 
            // cmbUserDate
            // 
            this.cmbUserDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserDate.FormattingEnabled = true;
            this.cmbUserDate.Items.AddRange(new object[] {
            "1(A)",
            "2(B)",
            "3(C)",
            "4(D)",
            "5(E)",
            "6(F)",
            "7(G)",
            "8(H)",
            "9(I)",
            "10(J)",
            "11(K)",
            "12(L)",
            "13(M)",
            "14(N)",
            "15(O)",
            "16(P)"});
            this.cmbUserDate.Location = new System.Drawing.Point(456, 43);
            this.cmbUserDate.Name = "cmbUserDate";
            this.cmbUserDate.Size = new System.Drawing.Size(121, 21);
            this.cmbUserDate.TabIndex = 9;
            // 
            // cmbUserPerformance
            // 
            this.cmbUserPerformance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserPerformance.FormattingEnabled = true;
            this.cmbUserPerformance.Items.AddRange(new object[] {
            "1(A)",
            "2(B)",
            "3(C)",
            "4(D)",
            "5(E)",
            "6(F)",
            "7(G)",
            "8(H)",
            "9(I)",
            "10(J)",
            "11(K)",
            "12(L)",
            "13(M)",
            "14(N)",
            "15(O)",
            "16(P)"});
            this.cmbUserPerformance.Location = new System.Drawing.Point(456, 69);
            this.cmbUserPerformance.Name = "cmbUserPerformance";
            this.cmbUserPerformance.Size = new System.Drawing.Size(121, 21);
            this.cmbUserPerformance.TabIndex = 8;
            // 
            // lblUserPerformance
            // 
            this.lblUserPerformance.AutoSize = true;
            this.lblUserPerformance.Location = new System.Drawing.Point(327, 69);
            this.lblUserPerformance.Name = "lblUserPerformance";
            this.lblUserPerformance.Size = new System.Drawing.Size(127, 13);
            this.lblUserPerformance.TabIndex = 7;
            this.lblUserPerformance.Text = "Performance Column:";
            // 
            // lblUserDate
            // 
            this.lblUserDate.AutoSize = true;
            this.lblUserDate.Location = new System.Drawing.Point(327, 43);
            this.lblUserDate.Name = "lblUserDate";
            this.lblUserDate.Size = new System.Drawing.Size(83, 13);
            this.lblUserDate.TabIndex = 6;
            this.lblUserDate.Text = "Date Column:";
            // 
            // lblUserPortfolioCode
            // 
            this.lblUserPortfolioCode.AutoSize = true;
            this.lblUserPortfolioCode.Location = new System.Drawing.Point(11, 127);
            this.lblUserPortfolioCode.Name = "lblUserPortfolioCode";
            this.lblUserPortfolioCode.Size = new System.Drawing.Size(136, 13);
            this.lblUserPortfolioCode.TabIndex = 5;
            this.lblUserPortfolioCode.Text = "Portfolio Code Column:";
            // 
            // cmbUserPortfolioName
            // 
            this.cmbUserPortfolioName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserPortfolioName.FormattingEnabled = true;
            this.cmbUserPortfolioName.Items.AddRange(new object[] {
            "1(A)",
            "2(B)",
            "3(C)",
            "4(D)",
            "5(E)",
            "6(F)",
            "7(G)",
            "8(H)",
            "9(I)",
            "10(J)",
            "11(K)",
            "12(L)",
            "13(M)",
            "14(N)",
            "15(O)",
            "16(P)"});
            this.cmbUserPortfolioName.Location = new System.Drawing.Point(161, 98);
            this.cmbUserPortfolioName.Name = "cmbUserPortfolioName";
            this.cmbUserPortfolioName.Size = new System.Drawing.Size(121, 21);
            this.cmbUserPortfolioName.TabIndex = 3;
            // 
            // lblUserPortfolioName
            // 
            this.lblUserPortfolioName.AutoSize = true;
            this.lblUserPortfolioName.Location = new System.Drawing.Point(11, 98);
            this.lblUserPortfolioName.Name = "lblUserPortfolioName";
            this.lblUserPortfolioName.Size = new System.Drawing.Size(139, 13);
            this.lblUserPortfolioName.TabIndex = 2;
            this.lblUserPortfolioName.Text = "Portfolio Name Column:";
            // 
            // cmbUserClientName
            // 
            this.cmbUserClientName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserClientName.FormattingEnabled = true;
            this.cmbUserClientName.Items.AddRange(new object[] {
            "1(A)",
            "2(B)",
            "3(C)",
            "4(D)",
            "5(E)",
            "6(F)",
            "7(G)",
            "8(H)",
            "9(I)",
            "10(J)",
            "11(K)",
            "12(L)",
            "13(M)",
            "14(N)",
            "15(O)",
            "16(P)"});
            this.cmbUserClientName.Location = new System.Drawing.Point(161, 69);
            this.cmbUserClientName.Name = "cmbUserClientName";
            this.cmbUserClientName.Size = new System.Drawing.Size(121, 21);
            this.cmbUserClientName.TabIndex = 1;
            // 
            // lblUserClientName
            // 
            this.lblUserClientName.AutoSize = true;
            this.lblUserClientName.Location = new System.Drawing.Point(11, 69);
            this.lblUserClientName.Name = "lblUserClientName";
            this.lblUserClientName.Size = new System.Drawing.Size(128, 13);
            this.lblUserClientName.TabIndex = 0;
            this.lblUserClientName.Text = "Client Name  Column:";
            // 
            // gbAdmPerfMeas
            // 
            this.gbAdmPerfMeas.Controls.Add(this.rbAdmOther);
            this.gbAdmPerfMeas.Controls.Add(this.rbAdmSpace);
            this.gbAdmPerfMeas.Controls.Add(this.rbAdmComma);
            this.gbAdmPerfMeas.Controls.Add(this.rbAdmSemicolon);
            this.gbAdmPerfMeas.Controls.Add(this.rbAdmTab);
            this.gbAdmPerfMeas.Controls.Add(this.cmbAdmManagerName);
            this.gbAdmPerfMeas.Controls.Add(this.lblAdmManagerName);
            this.gbAdmPerfMeas.Controls.Add(this.txtAdmDelimiter);
            this.gbAdmPerfMeas.Controls.Add(this.lblAdmDelimiter);
            this.gbAdmPerfMeas.Controls.Add(this.txtAdmFirstRow);
            this.gbAdmPerfMeas.Controls.Add(this.lblAdmFirstRow);
            this.gbAdmPerfMeas.Controls.Add(this.cmbAdmPortfolioCode);
            this.gbAdmPerfMeas.Controls.Add(this.cmbAdmDate);
            this.gbAdmPerfMeas.Controls.Add(this.cmbAdmPerformance);
            this.gbAdmPerfMeas.Controls.Add(this.lblAdmPerformance);
            this.gbAdmPerfMeas.Controls.Add(this.lblAdmDate);
            this.gbAdmPerfMeas.Controls.Add(this.lblAdmPortfolioCode);
            this.gbAdmPerfMeas.Controls.Add(this.cmbAdmPortfolioName);
            this.gbAdmPerfMeas.Controls.Add(this.lblAdmPortfolioName);
            this.gbAdmPerfMeas.Controls.Add(this.cmbAdmClientName);
            this.gbAdmPerfMeas.Controls.Add(this.lblAdmClientName);
            this.gbAdmPerfMeas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAdmPerfMeas.Location = new System.Drawing.Point(3, 3);
            this.gbAdmPerfMeas.Name = "gbAdmPerfMeas";
            this.gbAdmPerfMeas.Size = new System.Drawing.Size(930, 173);
            this.gbAdmPerfMeas.TabIndex = 2;
            this.gbAdmPerfMeas.TabStop = false;
            this.gbAdmPerfMeas.Text = "Administrator Performance Data Source - Firmwide Default";
            // 
            // rbAdmOther
            // 
            this.rbAdmOther.AutoSize = true;
            this.rbAdmOther.Checked = true;
            this.rbAdmOther.Location = new System.Drawing.Point(643, 127);
            this.rbAdmOther.Name = "rbAdmOther";
            this.rbAdmOther.Size = new System.Drawing.Size(56, 17);
            this.rbAdmOther.TabIndex = 21;
            this.rbAdmOther.TabStop = true;
            this.rbAdmOther.Text = "Other";
            this.rbAdmOther.UseVisualStyleBackColor = true;
            // 
            // rbAdmSpace
            // 
            this.rbAdmSpace.AutoSize = true;
            this.rbAdmSpace.Location = new System.Drawing.Point(539, 150);
            this.rbAdmSpace.Name = "rbAdmSpace";
            this.rbAdmSpace.Size = new System.Drawing.Size(61, 17);
            this.rbAdmSpace.TabIndex = 20;
            this.rbAdmSpace.Text = "Space";
            this.rbAdmSpace.UseVisualStyleBackColor = true;
            // 
            // rbAdmComma
            // 
            this.rbAdmComma.AutoSize = true;
            this.rbAdmComma.Location = new System.Drawing.Point(539, 127);
            this.rbAdmComma.Name = "rbAdmComma";
            this.rbAdmComma.Size = new System.Drawing.Size(65, 17);
            this.rbAdmComma.TabIndex = 19;
            this.rbAdmComma.Text = "Comma";
            this.rbAdmComma.UseVisualStyleBackColor = true;
            // 
            // rbAdmSemicolon
            // 
            this.rbAdmSemicolon.AutoSize = true;
            this.rbAdmSemicolon.Location = new System.Drawing.Point(453, 150);
            this.rbAdmSemicolon.Name = "rbAdmSemicolon";
            this.rbAdmSemicolon.Size = new System.Drawing.Size(83, 17);
            this.rbAdmSemicolon.TabIndex = 18;
            this.rbAdmSemicolon.Text = "Semicolon";
            this.rbAdmSemicolon.UseVisualStyleBackColor = true;
            // 
            // rbAdmTab
            // 
            this.rbAdmTab.AutoSize = true;
            this.rbAdmTab.Location = new System.Drawing.Point(453, 127);
            this.rbAdmTab.Name = "rbAdmTab";
            this.rbAdmTab.Size = new System.Drawing.Size(47, 17);
            this.rbAdmTab.TabIndex = 17;
            this.rbAdmTab.Text = "Tab";
            this.rbAdmTab.UseVisualStyleBackColor = true;
            // 
            // cmbAdmManagerName
            // 
            this.cmbAdmManagerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmManagerName.FormattingEnabled = true;
            this.cmbAdmManagerName.Items.AddRange(new object[] {
            "1(A)",
            "2(B)",
            "3(C)",
            "4(D)",
            "5(E)",
            "6(F)",
            "7(G)",
            "8(H)",
            "9(I)",
            "10(J)",
            "11(K)",
            "12(L)",
            "13(M)",
            "14(N)",
            "15(O)",
            "16(P)"});
            this.cmbAdmManagerName.Location = new System.Drawing.Point(161, 40);
            this.cmbAdmManagerName.Name = "cmbAdmManagerName";
            this.cmbAdmManagerName.Size = new System.Drawing.Size(121, 21);
            this.cmbAdmManagerName.TabIndex = 16;
            // 
            // lblAdmManagerName
            // 
            this.lblAdmManagerName.AutoSize = true;
            this.lblAdmManagerName.Location = new System.Drawing.Point(11, 40);
            this.lblAdmManagerName.Name = "lblAdmManagerName";
            this.lblAdmManagerName.Size = new System.Drawing.Size(141, 13);
            this.lblAdmManagerName.TabIndex = 15;
            this.lblAdmManagerName.Text = "Manager Name Column:";
            // 
            // txtAdmDelimiter
            // 
            this.txtAdmDelimiter.Location = new System.Drawing.Point(704, 127);
            this.txtAdmDelimiter.Name = "txtAdmDelimiter";
            this.txtAdmDelimiter.Size = new System.Drawing.Size(23, 20);
            this.txtAdmDelimiter.TabIndex = 14;
            this.txtAdmDelimiter.Text = "|";
            this.txtAdmDelimiter.TextChanged += new System.EventHandler(this.txtAdmDelimiter_TextChanged);
            // 
            // lblAdmDelimiter
            // 
            this.lblAdmDelimiter.AutoSize = true;
            this.lblAdmDelimiter.Location = new System.Drawing.Point(324, 128);
            this.lblAdmDelimiter.Name = "lblAdmDelimiter";
            this.lblAdmDelimiter.Size = new System.Drawing.Size(60, 13);
            this.lblAdmDelimiter.TabIndex = 13;
            this.lblAdmDelimiter.Text = "Delimiter:";
            // 
            // txtAdmFirstRow
            // 
            this.txtAdmFirstRow.Location = new System.Drawing.Point(453, 99);
            this.txtAdmFirstRow.Name = "txtAdmFirstRow";
            this.txtAdmFirstRow.Size = new System.Drawing.Size(121, 20);
            this.txtAdmFirstRow.TabIndex = 12;
            this.txtAdmFirstRow.Text = "4";
            // 
            // lblAdmFirstRow
            // 
            this.lblAdmFirstRow.AutoSize = true;
            this.lblAdmFirstRow.Location = new System.Drawing.Point(324, 99);
            this.lblAdmFirstRow.Name = "lblAdmFirstRow";
            this.lblAdmFirstRow.Size = new System.Drawing.Size(95, 13);
            this.lblAdmFirstRow.TabIndex = 11;
            this.lblAdmFirstRow.Text = "First Data Row:";
            // 
            // cmbAdmPortfolioCode
            // 
            this.cmbAdmPortfolioCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmPortfolioCode.FormattingEnabled = true;
            this.cmbAdmPortfolioCode.Items.AddRange(new object[] {
            "1(A)",
            "2(B)",
            "3(C)",
            "4(D)",
            "5(E)",
            "6(F)",
            "7(G)",
            "8(H)",
            "9(I)",
            "10(J)",
            "11(K)",
            "12(L)",
            "13(M)",
            "14(N)",
            "15(O)",
            "16(P)"});
            this.cmbAdmPortfolioCode.Location = new System.Drawing.Point(161, 128);
            this.cmbAdmPortfolioCode.Name = "cmbAdmPortfolioCode";
            this.cmbAdmPortfolioCode.Size = new System.Drawing.Size(121, 21);
            this.cmbAdmPortfolioCode.TabIndex = 10;
            // 
            // cmbAdmDate
            // 
            this.cmbAdmDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmDate.FormattingEnabled = true;
            this.cmbAdmDate.Items.AddRange(new object[] {
            "1(A)",
            "2(B)",
            "3(C)",
            "4(D)",
            "5(E)",
            "6(F)",
            "7(G)",
            "8(H)",
            "9(I)",
            "10(J)",
            "11(K)",
            "12(L)",
            "13(M)",
            "14(N)",
            "15(O)",
            "16(P)"});
            this.cmbAdmDate.Location = new System.Drawing.Point(453, 40);
            this.cmbAdmDate.Name = "cmbAdmDate";
            this.cmbAdmDate.Size = new System.Drawing.Size(121, 21);
            this.cmbAdmDate.TabIndex = 9;
            // 
            // cmbAdmPerformance
            // 
            this.cmbAdmPerformance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmPerformance.FormattingEnabled = true;
            this.cmbAdmPerformance.Items.AddRange(new object[] {
            "1(A)",
            "2(B)",
            "3(C)",
            "4(D)",
            "5(E)",
            "6(F)",
            "7(G)",
            "8(H)",
            "9(I)",
            "10(J)",
            "11(K)",
            "12(L)",
            "13(M)",
            "14(N)",
            "15(O)",
            "16(P)"});
            this.cmbAdmPerformance.Location = new System.Drawing.Point(453, 70);
            this.cmbAdmPerformance.Name = "cmbAdmPerformance";
            this.cmbAdmPerformance.Size = new System.Drawing.Size(121, 21);
            this.cmbAdmPerformance.TabIndex = 8;
            // 
            // lblAdmPerformance
            // 
            this.lblAdmPerformance.AutoSize = true;
            this.lblAdmPerformance.Location = new System.Drawing.Point(324, 70);
            this.lblAdmPerformance.Name = "lblAdmPerformance";
            this.lblAdmPerformance.Size = new System.Drawing.Size(127, 13);
            this.lblAdmPerformance.TabIndex = 7;
            this.lblAdmPerformance.Text = "Performance Column:";
            // 
            // lblAdmDate
            // 
            this.lblAdmDate.AutoSize = true;
            this.lblAdmDate.Location = new System.Drawing.Point(324, 40);
            this.lblAdmDate.Name = "lblAdmDate";
            this.lblAdmDate.Size = new System.Drawing.Size(83, 13);
            this.lblAdmDate.TabIndex = 6;
            this.lblAdmDate.Text = "Date Column:";
            // 
            // lblAdmPortfolioCode
            // 
            this.lblAdmPortfolioCode.AutoSize = true;
            this.lblAdmPortfolioCode.Location = new System.Drawing.Point(11, 128);
            this.lblAdmPortfolioCode.Name = "lblAdmPortfolioCode";
            this.lblAdmPortfolioCode.Size = new System.Drawing.Size(140, 13);
            this.lblAdmPortfolioCode.TabIndex = 5;
            this.lblAdmPortfolioCode.Text = "Portfolio Code  Column:";
            // 
            // cmbAdmPortfolioName
            // 
            this.cmbAdmPortfolioName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmPortfolioName.FormattingEnabled = true;
            this.cmbAdmPortfolioName.Items.AddRange(new object[] {
            "1(A)",
            "2(B)",
            "3(C)",
            "4(D)",
            "5(E)",
            "6(F)",
            "7(G)",
            "8(H)",
            "9(I)",
            "10(J)",
            "11(K)",
            "12(L)",
            "13(M)",
            "14(N)",
            "15(O)",
            "16(P)"});
            this.cmbAdmPortfolioName.Location = new System.Drawing.Point(161, 99);
            this.cmbAdmPortfolioName.Name = "cmbAdmPortfolioName";
            this.cmbAdmPortfolioName.Size = new System.Drawing.Size(121, 21);
            this.cmbAdmPortfolioName.TabIndex = 3;
            // 
            // lblAdmPortfolioName
            // 
            this.lblAdmPortfolioName.AutoSize = true;
            this.lblAdmPortfolioName.Location = new System.Drawing.Point(11, 99);
            this.lblAdmPortfolioName.Name = "lblAdmPortfolioName";
            this.lblAdmPortfolioName.Size = new System.Drawing.Size(143, 13);
            this.lblAdmPortfolioName.TabIndex = 2;
            this.lblAdmPortfolioName.Text = "Portfolio Name  Column:";
            // 
            // cmbAdmClientName
            // 
            this.cmbAdmClientName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmClientName.FormattingEnabled = true;
            this.cmbAdmClientName.Items.AddRange(new object[] {
            "1(A)",
            "2(B)",
            "3(C)",
            "4(D)",
            "5(E)",
            "6(F)",
            "7(G)",
            "8(H)",
            "9(I)",
            "10(J)",
            "11(K)",
            "12(L)",
            "13(M)",
            "14(N)",
            "15(O)",
            "16(P)"});
            this.cmbAdmClientName.Location = new System.Drawing.Point(161, 70);
            this.cmbAdmClientName.Name = "cmbAdmClientName";
            this.cmbAdmClientName.Size = new System.Drawing.Size(121, 21);
            this.cmbAdmClientName.TabIndex = 1;
            // 
            // lblAdmClientName
            // 
            this.lblAdmClientName.AutoSize = true;
            this.lblAdmClientName.Location = new System.Drawing.Point(11, 70);
            this.lblAdmClientName.Name = "lblAdmClientName";
            this.lblAdmClientName.Size = new System.Drawing.Size(124, 13);
            this.lblAdmClientName.TabIndex = 0;
            this.lblAdmClientName.Text = "Client Name Column:";
            // 
            // tabClippingOption
            // 
            this.tabClippingOption.Controls.Add(this.gbUserClip);
            this.tabClippingOption.Controls.Add(this.gbAdmClip);
            this.tabClippingOption.Location = new System.Drawing.Point(4, 22);
            this.tabClippingOption.Name = "tabClippingOption";
            this.tabClippingOption.Padding = new System.Windows.Forms.Padding(3);
            this.tabClippingOption.Size = new System.Drawing.Size(941, 496);
            this.tabClippingOption.TabIndex = 2;
            this.tabClippingOption.Text = "Clipping Option";
            this.tabClippingOption.UseVisualStyleBackColor = true;
            // 
            // gbUserClip
            // 
            this.gbUserClip.Controls.Add(this.chkUserClip);
            this.gbUserClip.Location = new System.Drawing.Point(5, 130);
            this.gbUserClip.Name = "gbUserClip";
            this.gbUserClip.Size = new System.Drawing.Size(933, 100);
            this.gbUserClip.TabIndex = 1;
            this.gbUserClip.TabStop = false;
            this.gbUserClip.Text = "User Clipping Option";
            // 
            // chkUserClip
            // 
            this.chkUserClip.AutoSize = true;
            this.chkUserClip.Location = new System.Drawing.Point(6, 19);
            this.chkUserClip.Name = "chkUserClip";
            this.chkUserClip.Size = new System.Drawing.Size(284, 17);
            this.chkUserClip.TabIndex = 1;
            this.chkUserClip.Text = "Remove Negative Values and Outliers from Calculation";
            this.chkUserClip.UseVisualStyleBackColor = true;
            // 
            // gbAdmClip
            // 
            this.gbAdmClip.Controls.Add(this.chkAdmClip);
            this.gbAdmClip.Location = new System.Drawing.Point(6, 10);
            this.gbAdmClip.Name = "gbAdmClip";
            this.gbAdmClip.Size = new System.Drawing.Size(933, 100);
            this.gbAdmClip.TabIndex = 0;
            this.gbAdmClip.TabStop = false;
            this.gbAdmClip.Text = "Administrator Clipping Option - Firmwide Default";
            // 
            // chkAdmClip
            // 
            this.chkAdmClip.AutoSize = true;
            this.chkAdmClip.Location = new System.Drawing.Point(6, 19);
            this.chkAdmClip.Name = "chkAdmClip";
            this.chkAdmClip.Size = new System.Drawing.Size(284, 17);
            this.chkAdmClip.TabIndex = 1;
            this.chkAdmClip.Text = "Remove Negative Values and Outliers from Calculation";
            this.chkAdmClip.UseVisualStyleBackColor = true;
            // 
            // WeightPriceCashReturnsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 661);
            this.Controls.Add(this.tabWPCR);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WeightPriceCashReturnsDlg";
            this.Text = "Weight, Price, Cash, and Returns";
            this.Controls.SetChildIndex(this.cmdSave, 0);
            this.Controls.SetChildIndex(this.cmdClose, 0);
            this.Controls.SetChildIndex(this.rbEnableAdmSettings, 0);
            this.Controls.SetChildIndex(this.rbEnableUserSettings, 0);
            this.Controls.SetChildIndex(this.tabWPCR, 0);
            this.tabWPCR.ResumeLayout(false);
            this.tabWeightData.ResumeLayout(false);
            this.gbUserWeightData.ResumeLayout(false);
            this.gbUserWeightData.PerformLayout();
            this.gbAdmWeightData.ResumeLayout(false);
            this.gbAdmWeightData.PerformLayout();
            this.tabRAWeightReturn.ResumeLayout(false);
            this.gbUserWeightReturnData.ResumeLayout(false);
            this.gbUserWeightReturnData.PerformLayout();
            this.pnlUserReturn.ResumeLayout(false);
            this.pnlUserReturn.PerformLayout();
            this.pnlUserWeight.ResumeLayout(false);
            this.pnlUserWeight.PerformLayout();
            this.gbAdmWeightReturnData.ResumeLayout(false);
            this.gbAdmWeightReturnData.PerformLayout();
            this.pnlAdmReturn.ResumeLayout(false);
            this.pnlAdmReturn.PerformLayout();
            this.pnlAdmWeight.ResumeLayout(false);
            this.pnlAdmWeight.PerformLayout();
            this.tabPerformanceMeasurement.ResumeLayout(false);
            this.gbUserPerfMeas.ResumeLayout(false);
            this.gbUserPerfMeas.PerformLayout();
            this.gbAdmPerfMeas.ResumeLayout(false);
            this.gbAdmPerfMeas.PerformLayout();
            this.tabClippingOption.ResumeLayout(false);
            this.gbUserClip.ResumeLayout(false);
            this.gbUserClip.PerformLayout();
            this.gbAdmClip.ResumeLayout(false);
            this.gbAdmClip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbAdmAccountWeight;
        private System.Windows.Forms.RadioButton rbAdmDorveraWeight;
        private System.Windows.Forms.TabControl tabWPCR;
        private System.Windows.Forms.TabPage tabWeightData;
        private System.Windows.Forms.GroupBox gbUserWeightData;
        private System.Windows.Forms.GroupBox gbAdmWeightData;
        private System.Windows.Forms.RadioButton rbUserAccountWeight;
        private System.Windows.Forms.RadioButton rbUserDorveraWeight;
        private System.Windows.Forms.CheckBox chkUserAccountWeightTW;
        private System.Windows.Forms.CheckBox chkAdmAccountWeightTW;
        private System.Windows.Forms.TabPage tabClippingOption;
        private System.Windows.Forms.GroupBox gbUserClip;
        private System.Windows.Forms.CheckBox chkUserClip;
        private System.Windows.Forms.GroupBox gbAdmClip;
        private System.Windows.Forms.CheckBox chkAdmClip;
        private System.Windows.Forms.TabPage tabRAWeightReturn;
        private System.Windows.Forms.GroupBox gbUserWeightReturnData;
        private System.Windows.Forms.GroupBox gbAdmWeightReturnData;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlUserReturn;
        private System.Windows.Forms.RadioButton rbUserDorveraR;
        private System.Windows.Forms.RadioButton rbUserCalculatedIRRR;
        private System.Windows.Forms.RadioButton rbUserMarketValueR;
        private System.Windows.Forms.RadioButton rbUserTimeWR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbUserIRRR;
        private System.Windows.Forms.Panel pnlUserWeight;
        private System.Windows.Forms.RadioButton rbUserEqW;
        private System.Windows.Forms.RadioButton rbUserMarketCapW;
        private System.Windows.Forms.RadioButton rbUserPortValDorveraPricesW;
        private System.Windows.Forms.RadioButton rbUserPortValAccPricesW;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbUserPortValW;
        private System.Windows.Forms.Panel pnlAdmReturn;
        private System.Windows.Forms.RadioButton rbAdmDorveraR;
        private System.Windows.Forms.RadioButton rbAdmCalculatedIRRR;
        private System.Windows.Forms.RadioButton rbAdmMarketValueR;
        private System.Windows.Forms.RadioButton rbAdmTimeWR;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbAdmIRRR;
        private System.Windows.Forms.Panel pnlAdmWeight;
        private System.Windows.Forms.RadioButton rbAdmEqW;
        private System.Windows.Forms.RadioButton rbAdmMarketCapW;
        private System.Windows.Forms.RadioButton rbAdmPortValDorveraPricesW;
        private System.Windows.Forms.RadioButton rbAdmPortValAccPricesW;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbAdmPortValW;
        private System.Windows.Forms.RadioButton rbAdmCalcW;
        private System.Windows.Forms.RadioButton rbUserCalcW;
        private System.Windows.Forms.TabPage tabPerformanceMeasurement;
        private System.Windows.Forms.GroupBox gbAdmPerfMeas;
        private System.Windows.Forms.ComboBox cmbAdmClientName;
        private System.Windows.Forms.ComboBox cmbAdmPortfolioCode;
        private System.Windows.Forms.ComboBox cmbAdmDate;
        private System.Windows.Forms.ComboBox cmbAdmPerformance;
        private System.Windows.Forms.Label lblAdmPerformance;
        private System.Windows.Forms.Label lblAdmDate;
        private System.Windows.Forms.Label lblAdmPortfolioCode;
        private System.Windows.Forms.ComboBox cmbAdmPortfolioName;
        private System.Windows.Forms.Label lblAdmPortfolioName;
        private System.Windows.Forms.Label lblAdmClientName;
        private System.Windows.Forms.GroupBox gbUserPerfMeas;
        private System.Windows.Forms.TextBox txtUserFirstRow;
        private System.Windows.Forms.Label lblUserFirstRow;
        private System.Windows.Forms.ComboBox cmbUserPortfolioCode;
        private System.Windows.Forms.ComboBox cmbUserDate;
        private System.Windows.Forms.ComboBox cmbUserPerformance;
        private System.Windows.Forms.Label lblUserPerformance;
        private System.Windows.Forms.Label lblUserDate;
        private System.Windows.Forms.Label lblUserPortfolioCode;
        private System.Windows.Forms.ComboBox cmbUserPortfolioName;
        private System.Windows.Forms.Label lblUserPortfolioName;
        private System.Windows.Forms.ComboBox cmbUserClientName;
        private System.Windows.Forms.Label lblUserClientName;
        private System.Windows.Forms.TextBox txtAdmFirstRow;
        private System.Windows.Forms.Label lblAdmFirstRow;
        private System.Windows.Forms.TextBox txtUserDelimiter;
        private System.Windows.Forms.Label lblUserDelimiter;
        private System.Windows.Forms.TextBox txtAdmDelimiter;
        private System.Windows.Forms.Label lblAdmDelimiter;
        private System.Windows.Forms.ComboBox cmbUserManagerName;
        private System.Windows.Forms.Label lblUserManagerName;
        private System.Windows.Forms.ComboBox cmbAdmManagerName;
        private System.Windows.Forms.Label lblAdmManagerName;
        private System.Windows.Forms.RadioButton rbUserOther;
        private System.Windows.Forms.RadioButton rbUserSpace;
        private System.Windows.Forms.RadioButton rbUserComma;
        private System.Windows.Forms.RadioButton rbUserSemicolon;
        private System.Windows.Forms.RadioButton rbUserTab;
        private System.Windows.Forms.RadioButton rbAdmOther;
        private System.Windows.Forms.RadioButton rbAdmSpace;
        private System.Windows.Forms.RadioButton rbAdmComma;
        private System.Windows.Forms.RadioButton rbAdmSemicolon;
        private System.Windows.Forms.RadioButton rbAdmTab;
    }
}
