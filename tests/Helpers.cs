using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetworkSimulator.Tests
{
    /// <summary>
    /// Reaches the forms' own handlers and fields as the program does, and answers their dialogs.
    /// </summary>
    static class Helpers
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, All).Invoke(target, args);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        /// <summary>
        /// Runs act; whenever a form other than the given ones opens meanwhile, hands it to answer.
        /// Returns how many such forms were answered.
        /// </summary>
        public static int WithDialog(Action act, Action<Form> answer, params Form[] known)
        {
            int answered = 0;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !known.Contains(f));
                if (dialog == null) return;
                answered++;
                answer(dialog);
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return answered;
        }
    }
}
