/*
 * Times a named action and its named steps and formats the results as text. It also holds copies
 * of request and response data. ActionPerformance records its start when it is created. AddStep
 * creates and keeps a StepPerformance whose clock starts at that moment, and FinishAction or
 * FinishStep stamps the end and recomputes the duration. When an action is printed, it writes its
 * own duration and then asks each step for a line, and a step returns an empty line when it took
 * under 50 milliseconds.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using SolbeTix.Management;

namespace SolbeTix.Management
{
    /// <summary>
    /// Pairs a request string with its response string; the constructor stores the given values as
    /// they are.
    /// </summary>
    internal sealed class standardRequestResponce
    {
        public String request = String.Empty;
        public String responce = String.Empty;

        public standardRequestResponce(String req, String resp)
        {
            this.request = req;
            this.responce = resp;
        }
    }

    internal sealed class zlrRequestResponce
    {

        public System.Data.DataTable requestResponce;

        /// <summary>
        /// Builds a table independent of the input: Clone copies only the columns, then each row is
        /// rebuilt from an object array and added. A null input leaves the field null, and an input
        /// with no rows gives an empty table of the same shape.
        /// </summary>
        public zlrRequestResponce(DataTable reqResponce)
        {
            this.requestResponce = null;

            if (reqResponce != null)
            {
                this.requestResponce = reqResponce.Clone();

                for (int i = 0; i < reqResponce.Rows.Count; i++)
                {
                    System.Data.DataRow newRow = this.requestResponce.NewRow();

                    System.Object[] arr = new System.Object[newRow.ItemArray.Length];

                    for (int j = 0; j < newRow.ItemArray.Length; j++)
                    {
                        // String cells are copied; other values, including DBNull, are taken as they are.
                        System.Object cell = reqResponce.Rows[i].ItemArray[j];
                        arr[j] = (cell is String) ? String.Copy((String)cell) : cell;
                    }

                    newRow.ItemArray = arr;

                    this.requestResponce.Rows.Add(newRow);
                }

            }

        }
    }



    internal sealed class ActionPerformance
    {
        public DateTime start;
        public DateTime finish;
        public TimeSpan duration;
        public String actionName;

        private List<StepPerformance> actionsSteps = new List<StepPerformance>();

        /// <summary>
        /// Keyed collections of request and response data for the action; nothing in this class
        /// fills or reads them.
        /// </summary>
        public Dictionary<String, standardRequestResponce> standardRequestResponce = new Dictionary<String, standardRequestResponce>();

        public Dictionary<String, zlrRequestResponce> zlrRequestResponce = new Dictionary<String, zlrRequestResponce>();


        /// <summary>
        /// Start and finish are both taken now, so the duration stays about zero until FinishAction
        /// is called.
        /// </summary>
        public ActionPerformance(String name)
        {
            this.actionName = name;

            this.start = System.DateTime.Now;

            this.finish = System.DateTime.Now;

            this.duration = this.finish - this.start;
        }

        public void FinishAction()
        {
            this.finish = System.DateTime.Now;

            this.duration = this.finish - this.start;
        }

        public StepPerformance AddStep(String stepName)
        {
            StepPerformance newOne = new StepPerformance(stepName);

            this.actionsSteps.Add(newOne);

            return newOne;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The duration is shown in seconds with two decimals; for example 1234 ms gives
            // "1.23".
            sb.AppendFormat("Action: {0}.\r\n Duration: {1} second.\r\n", this.actionName, (this.duration.TotalMilliseconds / 1000.0d).ToString("0.00"));

            // The header is written whenever steps exist, even if every step is under 50 ms and
            // prints nothing.
            if (this.actionsSteps.Count > 0)
            {
                sb.Append("\tSelected Steps:\r\n");

                for (int i = 0; i < this.actionsSteps.Count; i++)
                {
                    sb.Append(this.actionsSteps[i].ToString());
                }
            }

            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }

    internal sealed class StepPerformance
    {
        public DateTime start;
        public DateTime finish;
        public TimeSpan duration;
        public String stepName;

        public StepPerformance(String name)
        {
            this.stepName = name;

            this.start = System.DateTime.Now;

            this.finish = System.DateTime.Now;

            this.duration = this.finish - this.start;
        }

        public void FinishStep()
        {
            this.finish = System.DateTime.Now;

            this.duration = this.finish - this.start;
        }

        public override string ToString()
        {
            // Steps under 50 ms yield an empty string, so the action's text leaves them out; for
            // example 49 ms gives nothing and 50 ms gives "0.05".
            if (this.duration.TotalMilliseconds < 50.0)
            {
                return String.Empty;
            }

            return String.Format("\t\t{0} -> {1} second.\r\n", this.stepName, (this.duration.TotalMilliseconds / 1000.0d).ToString("0.00"));
        }

    }
}
