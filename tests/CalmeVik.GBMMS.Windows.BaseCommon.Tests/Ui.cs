/*
 * Drives forms in tests without running their message loop. Open builds the startup form, and Get
 * and Call reach private controls and handlers by reflection. WhenOpen polls open forms on a timer
 * while an action runs, and Answer builds on it to close message boxes with preset results and
 * collect their text.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace CalmeVik.GBMMS.Windows.BaseCommon.Tests
{
    /// <summary>
    /// 测试窗体：按启动方式打开窗体，读私有控件，调用设计器挂接的处理函数，回答消息框
    /// </summary>
    public static class Ui
    {
        private const BindingFlags ALL = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// 按启动命令行打开窗体（不运行消息循环）
        /// </summary>
        public static Form Open(params string[] args)
        {
            return Program.CreateForm(args);
        }

        /// <summary>
        /// 窗体的私有字段（控件）
        /// </summary>
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, ALL).GetValue(form);
        }

        /// <summary>
        /// 调用私有处理函数
        /// </summary>
        public static object Call(object form, string method, params object[] args)
        {
            try
            {
                return form.GetType().GetMethod(method, ALL).Invoke(form, args);
            }
            catch (TargetInvocationException ex)
            {
                // Unwraps reflection's wrapper, so tests can assert on the handler's own exception
                // type.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// 按下一个键：调用该处理函数
        /// </summary>
        public static void Key(object form, string handler, Keys key)
        {
            Call(form, handler, null, new KeyEventArgs(key));
        }

        /// <summary>
        /// 运行 action，期间每出现一个符合 match 的窗体就交给 answer 处理
        /// </summary>
        public static void WhenOpen(Predicate<Form> match, Action<Form> answer, Action action)
        {
            // A Windows Forms timer ticks on this thread only while messages are pumped, so
            // answers run while action is blocked in a modal loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Visible && match(open))
                    {
                        answer(open);
                        // Handles one matching form per tick; any others wait for the next tick.
                        break;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// 运行 action，期间出现的消息框依次按 answers 回答，返回各消息框的文字
        /// </summary>
        public static List<string> Answer(Action action, params DialogResult[] answers)
        {
            List<string> texts = new List<string>();
            WhenOpen(open => open.GetType().Name == "MessageBoxForm", delegate (Form open)
            {
                FieldInfo text = open.GetType().GetField("msgbox_text", ALL);
                texts.Add(text == null ? open.Text : (string)text.GetValue(open));
                // After Add, Count is this box's 1-based position. With answers {Yes, No}, the
                // first box gets Yes, the second No, and a third falls back to OK.
                open.DialogResult = texts.Count <= answers.Length ? answers[texts.Count - 1] : DialogResult.OK;
            }, action);
            return texts;
        }
    }
}
