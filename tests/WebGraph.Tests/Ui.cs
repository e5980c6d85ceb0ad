using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using WebGraph;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebGraph.Tests
{
	/// <summary>
	/// Runs the form as the program does, on a UI thread of its own, from the output folder and
	/// with the quote stand-in as its proxy; reaches its private parts by reflection and answers
	/// its modal dialogs from a timer.
	/// </summary>
	public static class Ui
	{
		static QuoteServer.QuoteServer server;

		public static void Run(Action<WebGraphForm> body)
		{
			Exception error = null;
			Thread thread = new Thread(() =>
			{
				try
				{
					Environment.CurrentDirectory = Path.GetDirectoryName(new Uri(typeof(WebGraphForm).Assembly.CodeBase).LocalPath);
					if (server == null)
						server = new QuoteServer.QuoteServer(0);
					WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", server.Port);
					using (WebGraphForm form = new WebGraphForm())
					{
						form.Show();
						// Load runs from the message that shows the window, and sets FormInstance first.
						for (int i = 0; i < 100 && WebGraphForm.FormInstance != form; i++)
							Application.DoEvents();
						body(form);
					}
				}
				catch (Exception e)
				{
					error = e;
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		public static T Get<T>(object owner, string field)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (info != null)
					return (T)info.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, field);
		}

		public static object Call(object owner, string method, params object[] args)
		{
			return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
		}

		/// <summary>Runs action and hands each modal form it opens to answer, which must close it.</summary>
		public static void Answer(Action<Form> answer, Action action)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += (sender, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
					answer(form);
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
		}

		/// <summary>Runs action, answering its message boxes with result; gives their texts.</summary>
		public static List<string> Messages(Action action, DialogResult result = DialogResult.OK)
		{
			List<string> texts = new List<string>();
			Answer(box => { texts.Add(Get<string>(box, "msgbox_text")); box.DialogResult = result; }, action);
			return texts;
		}
	}
}
