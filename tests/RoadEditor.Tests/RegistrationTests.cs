/*
 * Checks the registration panel that is shown in place of the tools. An empty name is refused with
 * its own message, a key the server does not match is refused, an unreachable server is reported,
 * and the stored key survives being written and read back. Messages are read from
 * EditorHost.Dialogs and drawn controls from EditorHost.Lines.
 */
using System.Net;
using System.Net.Sockets;
using UnityEditor;
using EasyRoads3DEditor;
using Xunit;

namespace RoadEditor.Tests
{
	/// <summary>The registration panel, before the tools, against the licence server stand-in.</summary>
	public class RegistrationTests : Host
	{
		[Fact]
		public void TheServerRefusesRegistrationAndTheToolsStayClosed()
		{
			EditorHost.ExecuteMenuItem("Window/Road Editor");
			EditorWindow window = EditorHost.Windows[0];

			EditorHost.Enter("Name", "");
			EditorHost.Enter("Email", "");
			EditorHost.Enter("Licence key", "");
			EditorHost.Press("Register");
			EditorHost.Pass(window);
			EditorHost.Enter("Name", "A User");
			EditorHost.Enter("Email", "user@example.com");
			EditorHost.Enter("Licence key", "ABCD-EFGH-IJKL-MNOP");
			EditorHost.Press("Register");
			EditorHost.Pass(window);

			Assert.Equal(2, EditorHost.Dialogs.Count);
			Assert.EndsWith("Please enter your name!", EditorHost.Dialogs[0]);
			Assert.EndsWith("No matching serial found!", EditorHost.Dialogs[1]);
			Assert.Contains("Button: Register", EditorHost.Lines);
			// The Register button is still drawn and no toolbar appears, and nothing is written
			// under keyv2.
			Assert.DoesNotContain(EditorHost.Lines, l => l.StartsWith("Toolbar"));
			Assert.Equal("", EditorPrefs.GetString("keyv2"));
		}

		[Fact]
		public void AnUnreachableServerIsReportedAsAFailedConnection()
		{
			// Binding to port 0 takes a free loopback port, and stopping the listener leaves
			// nothing on it, so every request through this proxy is refused.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);

			// The call returns "connec" and shows exactly one dialog.
			Assert.Equal("connec", OQCCDOODDD.ODDOQQODOC("A User", "user@example.com", "ABCD"));
			Assert.Contains("Could not connect to server!", Assert.Single(EditorHost.Dialogs));
		}

		[Theory]
		[InlineData("ABCD1234EFGH5678WXYZ")]
		[InlineData("ABC")]
		public void TheStoredValuesGiveBackTheKeySpreadOverThem(string key)
		{
			OQCCDOODDD.ODQCDQOOQD();
			// OCOODOCDDO stores the key and OQCQOCOQCO must rebuild it after OQDOCODDQO is
			// cleared. This must work for a 20 character key and a 3 character one.
			OOQOCQODOQ.OQDOCODDQO = key;
			OQDCQQDCOQ.OCOODOCDDO();

			OOQOCQODOQ.OQDOCODDQO = "";
			OCCDOQQOOO.OQCQOCOQCO();

			Assert.Equal(key, OOQOCQODOQ.OQDOCODDQO);
		}
	}
}
