using Game;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.GameData;
using UnityEngine;
using Xunit;

// The client's singletons, Context.Root and the engine stand-in's world are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void HostRunsTheBootstrapForAFewFramesAndQuits()
		{
			PlayerLoop.Reset();
			// As the host does: the first scene's object with the bootstrap behaviour.
			new GameObject("Game").AddComponent<Game.Game>();

			Assert.NotNull(Game.Game.Inst);
			Assert.Equal("localhost", Singleton<Config>.Inst.GATEWAY_HOST);
			Assert.False(string.IsNullOrEmpty(Context.Root.GetValueOrElse("/s.purchase_not_supported", string.Empty)));

			// The bootstrap ticks the scheduler each frame; the call quits after 0.1 s.
			Singleton<Scheduler>.Inst.Register(new ScheduledCall(Call.Make(Application.Quit), 0.1f));
			int frames = PlayerLoop.Run(1.0f / 30.0f, 100);

			Assert.InRange(frames, 3, 5);
			PlayerLoop.Reset();
		}
	}
}
