using System;
using System.Collections.Generic;

namespace DorteRo.CustomChart
{
    partial class CustomChartEmbededHolder : DorteRo.BaseControls.BaseCustomChartHolderControl
    {
        private void CompliteAbsPseudoRelativeTable(System.Data.DataTable dataTransfAbsolute_PseudoRelativeTable)
        {
            dataTransfAbsolute_PseudoRelativeTable.Columns.Add("ID", typeof(int));
            dataTransfAbsolute_PseudoRelativeTable.Columns.Add("Index", typeof(int));
            dataTransfAbsolute_PseudoRelativeTable.Columns.Add("Name", typeof(string));

            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(0, 0, "Relative Performance");
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(1, 1, "Relative Ratio");
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(4, 2, "Relative 3-Mo Diff");
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(2, 3, "Relative 3-Mo % Chg");
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(16, 4, "Relative Excess 3-Mo % Change");
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(5, 5, "Relative 1-Yr Diff");
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(3, 6, "Relative 1-Yr % Chg");
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(17, 7, "Relative Excess 1-Yr % Change");
        }

        private void FillColorsList()
        {
            collorsList = new List<System.Drawing.Color>();

            var colorsXmlFilePath = DorteRo.Constants.ConstantsHolder.userCommandDir + "\\" + "InteractiveChartLinePlotColor.xml";

            if (System.IO.File.Exists(colorsXmlFilePath) == true)
            {
                var xDocumentInText = System.IO.File.ReadAllText(colorsXmlFilePath);
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.LoadXml(xDocumentInText);

                System.Xml.XmlNode paletteElement = null;
                System.Xml.XmlNodeList palette;

                if (whoI == whoIam.partOfReport ||
                    DorteRo.commonManagement.CommonFunctions.commonPalete.paletteName ==
                    "lightDefault")
                {
                    palette = xDoc.SelectNodes("root/lightPallete/color");
                }
                else
                {
                    palette = xDoc.SelectNodes("root/darkPallete/color");
                }
                
                for (int i = 0; i < palette.Count; i++)
                {
                    paletteElement = palette[i];
                    var lColor = paletteElement.InnerText.Split(',');
                    var red = System.Convert.ToInt32(lColor[0]);
                    var grean = System.Convert.ToInt32(lColor[1]);
                    var blue = System.Convert.ToInt32(lColor[2]);
                    
                    collorsList.Add(System.Drawing.Color.FromArgb(red, grean, blue));
                }

                return; // All colors has red.
            }
            
            //Инициализация списка цветов графиков
            if (whoI == whoIam.partOfReport ||
                DorteRo.commonManagement.CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                //яркий оранжевый
                collorsList.Add(System.Drawing.Color.FromArgb(255, 165, 74));
            }
            else
            {
                //канареечно-желтый - окаймление красно-кирпичного столбца
                collorsList.Add(System.Drawing.Color.FromArgb(206, 206, 0));
            }

            //локомотивно-зеленый
            collorsList.Add(System.Drawing.Color.GreenYellow);
            //кирпичный
            collorsList.Add(System.Drawing.Color.Firebrick);
            if (whoI == whoIam.partOfReport ||
                DorteRo.commonManagement.CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                //темно-фиолетовый
                collorsList.Add(System.Drawing.Color.DarkViolet);
            }
            else
            {
                //туманно-фиолетовый
                collorsList.Add(System.Drawing.Color.Thistle);
            }

            //фуксия
            collorsList.Add(System.Drawing.Color.Fuchsia);
            //золотой
            collorsList.Add(System.Drawing.Color.Gold);           
            //аквамариновый (сине-зеленый с холодноватым оттенком)
            collorsList.Add(System.Drawing.Color.Aquamarine);
            //красный
            collorsList.Add(System.Drawing.Color.Red);
            //зеленый
            collorsList.Add(System.Drawing.Color.Green);
            //пурпурный
            collorsList.Add(System.Drawing.Color.Purple);
            //бледно-стальной синий
            collorsList.Add(System.Drawing.Color.LightSteelBlue);
            //ярко-голубой
            collorsList.Add(System.Drawing.Color.DeepSkyBlue);
            //персиковый
            collorsList.Add(System.Drawing.Color.Peru);
            //лайм
            collorsList.Add(System.Drawing.Color.Lime);
            //лосось
            collorsList.Add(System.Drawing.Color.LightSalmon);
            if (whoI == whoIam.partOfReport ||
                DorteRo.commonManagement.CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                //умеренно-синий
                collorsList.Add(System.Drawing.Color.MediumBlue);
            }
            else
            {
                //лавандовый
                collorsList.Add(System.Drawing.Color.Lavender);
            }
        }

        private void topChart_SizeChanged(object sender, EventArgs e)
        {
            var currentScale = GetScale();
            if (currentScale == TypeOfScale.isLogarithmicE) //ошибка масштаба
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true);
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true);
            }

            panelAddLine_VisibleChanged(sender, e);
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        #endregion
    }
}
