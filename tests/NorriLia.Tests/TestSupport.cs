using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NorriLia;
using Xunit;

// The program keeps its settings in one registry key and in Module1's statics, so tests run one
// at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorriLia.Tests
{
    /// <summary>
    /// What the tests share: a clean settings key, the main window as the program builds it, its
    /// private parts by name, the message pump and the message boxes a step shows.
    /// </summary>
    internal static class TestSupport
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Empties the program's registry key, as on a first run.</summary>
        public static void ResetSettings()
        {
            using (var key = Module1.OpenProgramKey())
            {
                foreach (string name in key.GetSubKeyNames()) key.DeleteSubKeyTree(name);
                foreach (string name in key.GetValueNames()) key.DeleteValue(name);
            }
        }

        /// <summary>Builds and shows the main window, so that its Load has run.</summary>
        public static Form1 OpenForm()
        {
            var form = new Form1();
            form.Show();
            Pump(50);
            return form;
        }

        /// <summary>Closes the window for good, as the tray's Exit does.</summary>
        public static void Exit(Form1 form)
        {
            CaptureMessageBoxes(() => Call(form, "menuItem1_Click", null, EventArgs.Empty));
            form.Dispose();
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any);
                if (field != null) return (T)field.GetValue(instance);
                PropertyInfo property = type.GetProperty(name, Any);
                if (property != null) return (T)property.GetValue(instance);
            }
            throw new MissingMemberException(name);
        }

        public static void Set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            type.GetField(name, Any).SetValue(instance, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            MethodInfo method = type.GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == (args?.Length ?? 0));
            try
            {
                return method.Invoke(instance, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs the window's messages and timers for ms milliseconds.</summary>
        public static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (watch.ElapsedMilliseconds < ms);
        }

        /// <summary>Runs the window's messages until condition holds or ms pass; returns condition.</summary>
        public static bool PumpUntil(Func<bool> condition, int ms)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return condition();
        }

        /// <summary>
        /// Runs step and answers every message box it shows with OK; returns each box as
        /// "caption|text".
        /// </summary>
        public static List<string> CaptureMessageBoxes(Action step)
        {
            var seen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 30 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                {
                    FieldInfo text = open.GetType().GetField("msgbox_text", Any);
                    if (text != null)
                    {
                        seen.Add(open.Text + "|" + text.GetValue(open));
                        open.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                step();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }
    }
}
