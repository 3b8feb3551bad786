/*
 * Tests the debug script channel. The test acts as the script server on a loopback listener whose
 * port is passed to ScriptServer.Init. It accepts the client's connection, writes newline-ended
 * ASCII commands and reads the answers on a worker thread, while TestClient pumps frames so the
 * client can make progress. Accept must run before Send, Type or ReadAnswer, because it sets the
 * socket and the reader they use. Each test builds new ScriptServer and ScriptManager singletons
 * and a new TestClient, and Dispose renews them again.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using com.belvora.net.proto;
using Game.Entity;
using Lib.Core.Process;
using Lib.Engine.Entity.UI.UIManagement;
using Lib.Engine.GameData;
using Lib.Engine.Script;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// A button of the test dialog that counts the clicks it gets.
	/// </summary>
	public class ScriptTestButton : MonoBehaviour
	{
		/// <summary>
		/// The click test expects exactly 1 after a single oc command.
		/// </summary>
		public int Clicks;

		private void OnClick()
		{
			Clicks++;
		}
	}

	/// <summary>
	/// The debug script channel: the test plays the script server on a loopback socket that
	/// ScriptServer connects to, types commands and reads the answers, while the bootstrap's frames
	/// tick the client. The base debug commands go to a gateway the test plays on another socket.
	/// Each test starts from an empty world and new managers.
	/// </summary>
	public class ScriptServerTests : IDisposable
	{
		/// <summary>
		/// CallerFilePath fills in this source file's path at compile time, so the prefab is found
		/// next to the test sources, not in the build output.
		/// </summary>
		static readonly string ScriptDialog = Path.Combine(TestFolder(), "Prefabs", "ScriptDialog.prefab");

		/// <summary>
		/// Port 0 lets the system choose a free port; Port reads the chosen port only after Start.
		/// </summary>
		readonly TcpListener mListener = new TcpListener(IPAddress.Loopback, 0);
		TcpClient mScriptClient;
		StreamReader mReader;
		readonly TestClient mClient;

		public ScriptServerTests()
		{
			TestClient.Renew<ScriptServer>();
			TestClient.Renew<ScriptManager>();
			// The TestClient must exist before Init, since Init takes RootView.Inst.BaseComms,
			// which the TestClient constructor sets.
			mClient = new TestClient();
			mListener.Start();
			// The id "7" comes back in the client's first line as "c,7".
			ScriptServer.Inst.Init("7", "localhost:" + Port(mListener), RootView.Inst.BaseComms);
		}

		public void Dispose()
		{
			if (mScriptClient != null)
			{
				mScriptClient.Dispose();
			}
			mListener.Stop();
			mClient.Dispose();
			// The other tests' frames tick a script server that was never started.
			TestClient.Renew<ScriptServer>();
			TestClient.Renew<ScriptManager>();
		}

		static string TestFolder([CallerFilePath] string file = "")
		{
			return Path.GetDirectoryName(file);
		}

		static int Port(TcpListener listener)
		{
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		T Pump<T>(Task<T> task, float frameSeconds = TestClient.FrameSeconds)
		{
			// PumpUntil fails with "timed out" after 5 s of wall time, so once it returns, Result
			// no longer blocks.
			mClient.PumpUntil(() => task.IsCompleted, frameSeconds);
			return task.Result;
		}

		/// <summary>
		/// Accepts the client's connection and returns its first line.
		/// </summary>
		string Accept()
		{
			// A later call, as in the reconnect test, replaces both the socket and the reader.
			mScriptClient = Pump(mListener.AcceptTcpClientAsync());
			mReader = new StreamReader(mScriptClient.GetStream(), Encoding.ASCII);
			return Pump(mReader.ReadLineAsync());
		}

		void Send(string command)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(command + "\n");
			mScriptClient.GetStream().Write(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// Reads the lines of an answer (data, then OK; or OK or ERR alone), joined with '|'.
		/// </summary>
		Task<string> ReadAnswer(int lines)
		{
			StreamReader reader = mReader;
			return Task.Run(() =>
			{
				string answer = reader.ReadLine();
				for (int i = 1; i < lines; ++i)
				{
					answer += "|" + reader.ReadLine();
				}
				return answer;
			});
		}

		string Type(string command, int lines)
		{
			Send(command);
			return Pump(ReadAnswer(lines));
		}

		[Fact]
		public void ConnectsWithItsMockIdAndAnswersACommand()
		{
			Assert.Equal("c,7", Accept());

			Assert.Equal("ReadyDebug|OK", Type("testDebug", 2));
		}

		[Fact]
		public void ContextStringIsProcessedAsATemplate()
		{
			Context.Root["scriptTests.name"] = "Vega";
			Context.Root["scriptTests.greeting"] = "Hello [/scriptTests.name]";
			Accept();

			Assert.Equal("Hello Vega|OK", Type("cs scriptTests.greeting", 2));
		}

		[Fact]
		public void ObjectInfoAndClickReachADialogOpenedByTheUIManager()
		{
			Accept();
			GameObject dialog = null;
			UIManager.Inst.QueueDialog("script", ScriptDialog, Call<GameObject>.Make(loaded => dialog = loaded), 40, 0);
			mClient.PumpUntil(() => dialog != null);
			ScriptTestButton button = dialog.GetComponentsInChildren<ScriptTestButton>(false)[0];

			Assert.Equal("Press|OK", Type("oi ~ScriptDialog/Button!UILabel.text", 2));
			Assert.Equal("OK|OK", Type("oc ~ScriptDialog/Button", 2));
			Assert.Equal(1, button.Clicks);
		}

		[Fact]
		public void WaitForAContextValueAnswersOnceTheValueIsSet()
		{
			Context.Root["scriptTests.wait"] = "loading";
			Accept();
			Send("waitForContextExpectedValue scriptTests.wait ready");
			Task<string> answer = ReadAnswer(2);
			// Frames run without Pump, so the answer can stay open while the value is still
			// "loading"; the sleep gives the reader thread time to see any early reply.
			for (int i = 0; i < 30; ++i)
			{
				PlayerLoop.RunFrame(TestClient.FrameSeconds);
				Thread.Sleep(5);
			}
			Assert.False(answer.IsCompleted);

			Context.Root["scriptTests.wait"] = "ready";

			Assert.Equal("True|OK", Pump(answer));
		}

		[Fact]
		public void AWaitThatTimedOutIsDroppedSoTheNextWaitGetsItsOwnAnswer()
		{
			Context.Root["scriptTests.wait"] = "loading";
			Accept();
			Send("waitForContextExpectedValue scriptTests.wait ready");
			// Frames of 1 s push game time forward fast enough for the wait to time out; that
			// failure is a single ERR line.
			Assert.Equal("ERR", Pump(ReadAnswer(1), 1.0f));
			Send("wd");
			Task<string> answer = ReadAnswer(2);
			// Until wd waits: the socket's reads may lag the frames.
			FieldInfo state = typeof(ScriptServer).GetField("mState", BindingFlags.NonPublic | BindingFlags.Instance);
			mClient.PumpUntil(() => state.GetValue(ScriptServer.Inst).ToString() == "Waiting");

			Context.Root["scriptTests.wait"] = "ready";
			mClient.Frames(3);
			// The expected answer is this dialog's tag, so a late reply from the timed-out wait
			// can't be mistaken for the wd answer.
			UIManager.Inst.QueueDialog("script", ScriptDialog, Call<GameObject>.Make(loaded => { }), 40, 0);

			Assert.Equal("script|OK", Pump(answer));
		}

		[Fact]
		public void BaseDebugCommandReachesTheGateway()
		{
			Accept();

			Assert.Equal("OK|OK", Type("bs add coins 100", 2));

			// On the gateway socket the command arrives as a GP_BASE_MESSAGE line.
			Assert.Equal("DebugCommand,add coins 100", mClient.ReadCommand());
		}

		[Fact]
		public void ScriptLineFromTheGatewayIsDispatched()
		{
			Accept();
			GameObject target = new GameObject("ScriptTarget");
			target.transform.SetParent(UIManager.Inst.UIRoot.transform, false);

			mClient.Send(GPActions.GP_BASE_RESPONSE, new GPBaseResponse { msg = "crs,ss,1,unknown,0,sos,~ScriptTarget.name Feed,News" });

			// The test passes once the target has been renamed to "Feed,News", including the
			// comma.
			mClient.PumpUntil(() => target.name == "Feed,News");
		}

		[Fact]
		public void UnknownCommandsAndCommandsThatFailAnswerErr()
		{
			Accept();

			Assert.Equal("ERR", Type("noSuchCommand 1 2", 1));
			// A name is no number to compare.
			Assert.Equal("ERR|OK", Type("waitForParameter ~Toasts.name 5 <", 2));
		}

		[Fact]
		public void TextWithoutAContextPathAndAnObjectPathWithoutAStepAreAnswered()
		{
			Context.Root["scriptTests.title"] = "Vega";
			Accept();

			Assert.Equal("Vega|OK", Type("ps [/scriptTests.title]", 2));
			Assert.Equal("null path|OK", Type("oi Button", 2));
			Assert.Equal("null object|OK", Type("mei 5000 5000", 2));
		}

		[Fact]
		public void WaitPastItsTimeAnswersErr()
		{
			Context.Root["scriptTests.timeout"] = "same";
			Accept();
			float start = Time.time;
			Send("waitForContextChange scriptTests.timeout same");

			// Frames are 0.5 s long, so the 10 s check below needs about 20 frames; the timeout
			// runs on game time, not on the wall clock.
			Assert.Equal("ERR", Pump(ReadAnswer(1), 0.5f));
			Assert.True(Time.time - start >= 10.0f);
		}

		[Fact]
		public void ReconnectsAfterTheServerClosesTheConnection()
		{
			Accept();

			// Closing the connection from the server side must make the client connect again and
			// send "c,7" once more.
			mScriptClient.Dispose();

			Assert.Equal("c,7", Accept());
			Assert.Equal("ReadyDebug|OK", Type("testDebug", 2));
		}
	}
}
