/*
 * Times named actions and their named steps using wall-clock timestamps, and renders them as
 * indented report text. An ActionPerformance owns the StepPerformance objects it creates in
 * AddStep. Each object's duration is meaningful only after FinishAction or FinishStep, because the
 * constructors record a near-zero duration.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PrisaDex.Management
{
    internal sealed class ActionPerformance
    {
        public DateTime start;
        public DateTime finish;
        public TimeSpan duration;
        public String actionName;
        private List<StepPerformance> actionsSteps = null;

        public ActionPerformance(string name)
        {
            this.actionName = name;
            this.start = DateTime.Now;
            this.finish = DateTime.Now;
            this.duration = this.finish - this.start;
            this.actionsSteps = new List<StepPerformance>();
        }

        /// <summary>
        /// Can be called repeatedly; each call measures again from the original start time.
        /// </summary>
        public void FinishAction()
        {
            this.finish = DateTime.Now;
            this.duration = this.finish - this.start;
        }

        /// <summary>
        /// The step is timed from this call, and the caller must call FinishStep on the returned
        /// object to give it a duration.
        /// </summary>
        public StepPerformance AddStep(string stepName)
        {
            StepPerformance step = new StepPerformance(stepName);
            this.actionsSteps.Add(step);
            return step;
        }

        public override string ToString()
        {
            StringBuilder toReturn = new StringBuilder();

            // Milliseconds are divided by 1000 and rounded to two decimals, so 1234 ms prints as
            // 1.23.
            toReturn.AppendFormat("Action: {0}.\r\nDuration: {1} second.\r\n",
                this.actionName, (this.duration.TotalMilliseconds/1000).ToString("0.00"));

            // The header is written whenever any steps exist, even if every step is under 50 ms
            // and contributes nothing.
            if (this.actionsSteps.Count > 0)
            {
                toReturn.Append("\tSelected Steps:\r\n");
                for (int i = 0; i < this.actionsSteps.Count; i++)
                {
                    toReturn.Append(this.actionsSteps[i].ToString());
                }
            }

            toReturn.Append("\r\n");
            toReturn.Append("\r\n");
            return toReturn.ToString();
        }
    }

    internal sealed class StepPerformance
    {
        public DateTime start;
        public DateTime finish;
        public TimeSpan duration;
        public String stepName;

        public StepPerformance(string name)
        {
            this.stepName = name;
            this.start = DateTime.Now;
            this.finish = DateTime.Now;
            this.duration = this.finish - this.start;
        }

        public void FinishStep()
        {
            this.finish = DateTime.Now;
            this.duration = this.finish - this.start;
        }
        public override string ToString()
        {
            // Steps shorter than 50 ms are left out of the report: 49 ms yields an empty string
            // and 50 ms yields 0.05.
            if (this.duration.TotalMilliseconds < 50)
            {
                return String.Empty;
            }
            else
            {
                return String.Format("\t\t{0} -> {1} second.\r\n", this.stepName, (this.duration.TotalMilliseconds / 1000).ToString("0.00"));
            }
        }


    }
}
