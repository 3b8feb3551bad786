/*
 * Unit tests for Call, Scheduler, ScheduledCall and ProgressProcess, driving the scheduler by hand
 * with explicit time steps instead of through the player loop. Record and RecordLoaded write each
 * call into mCalls, so tests can see which bound values reached the method. CountingProcess counts
 * its Update calls, which shows when the scheduler stops running a process.
 */
using System.Collections.Generic;
using Lib.Core.Process;
using Lib.Core.TaskScheduler;
using Lib.Core.Utils;
using Lib.Engine.GameData;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Calls with bound arguments, and the scheduler running scheduled calls and progress processes
	/// over frames.
	/// </summary>
	public class ProcessTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so this list always starts empty.
		/// </summary>
		readonly List<string> mCalls = new List<string>();

		void Record(string text, bool flag)
		{
			mCalls.Add(text + " " + flag);
		}

		void RecordLoaded(object loaded, string tag, int order)
		{
			mCalls.Add(loaded + " " + tag + " " + order);
		}

		/// <summary>Counts its steps; never finishes by itself.</summary>
		class CountingProcess : BaseProcess
		{
			public int Steps;

			public override bool Update(float deltaTime)
			{
				Steps++;
				return false;
			}
		}

		[Fact]
		public void CallHandsItsBoundValuesAndTheProcessArgumentToTheMethod()
		{
			// Bound values are passed in the order given. Call<string> adds one argument supplied
			// at Process time, and it comes before the bound values, so RecordLoaded receives
			// dialog, tag, 7.
			Call.Make<string, bool>(Record, "a", true).Process();
			Call<string>.Make<string, int>(RecordLoaded, "tag", 7).Process("dialog");

			Assert.Equal(new[] { "a True", "dialog tag 7" }, mCalls);
		}

		[Fact]
		public void CallsAreEqualForTheSameMethodTargetAndBoundValues()
		{
			// A second instance, so the third comparison differs only in the delegate's target.
			var other = new ProcessTests();

			Assert.True(Call.Make<string, bool>(Record, "a", true) == Call.Make<string, bool>(Record, "a", true));
			Assert.True(Call.Make<string, bool>(Record, "a", true) != Call.Make<string, bool>(Record, "b", true));
			Assert.True(Call.Make<string, bool>(Record, "a", true) != Call.Make<string, bool>(other.Record, "a", true));
			Assert.True(Call<string>.Make<string, int>(RecordLoaded, "t", 1) == Call<string>.Make<string, int>(RecordLoaded, "t", 1));
			// Comparing with null goes through the overloaded operator and must not treat a live
			// call as null.
			Assert.True(Call.Make<string, bool>(Record, "a", true) != null);
		}

		[Fact]
		public void ScheduledCallFiresOnceWhenItsTimeHasPassed()
		{
			var scheduler = new Scheduler();
			int fired = 0;
			// The call becomes due once 1.0 second of updates has built up.
			scheduler.Register(new ScheduledCall(Call.Make(() => fired++), 1.0f));

			scheduler.Update(0.5f);
			// 0.5 plus 0.25 is 0.75 seconds, which is not yet due.
			scheduler.Update(0.25f);
			Assert.Equal(0, fired);

			// The total reaches exactly 1.0, so the call fires; the 5.0 step after it does not
			// fire it a second time.
			scheduler.Update(0.25f);
			scheduler.Update(5.0f);
			Assert.Equal(1, fired);
		}

		[Fact]
		public void SafeUnregisterAndDisposeStopsTheCallAndClearsTheReference()
		{
			var scheduler = new Scheduler();
			int fired = 0;
			ScheduledCall scheduled = new ScheduledCall(Call.Make(() => fired++), 1.0f);
			scheduler.Register(scheduled);

			// Passed by ref so that the variable itself becomes null; the update past the due time
			// then fires nothing.
			scheduler.SafeUnregisterAndDispose(ref scheduled);
			scheduler.Update(2.0f);

			Assert.Null(scheduled);
			Assert.Equal(0, fired);
		}

		[Fact]
		public void DisposedProcessIsNotRunAgain()
		{
			var scheduler = new Scheduler();
			var process = new CountingProcess();
			scheduler.Register(process);
			scheduler.Update(0.1f);

			// Disposed after one update, so the next two updates must not step it, leaving Steps
			// at 1.
			process.Dispose();
			scheduler.Update(0.1f);
			scheduler.Update(0.1f);

			Assert.Equal(1, process.Steps);
		}

		[Fact]
		public void ProgressProcessCountsDownIntoItsContextThenCompletesOnce()
		{
			var scheduler = new Scheduler();
			Context timer = Context.Scratch.Get("processTests.timeRemaining");
			int completed = 0;
			var process = new ProgressProcess();
			// Init with 3 and 0 writes 3.0 into the timer context's progress at once, before any
			// update runs; the timer node comes from Context.Scratch.
			process.Init(Call.Make(() => completed++), 3, 0, timer);
			scheduler.Register(process);
			Assert.Equal(3.0f, timer.GetValueOrElse("progress", -1.0f));

			scheduler.Update(1.0f);
			Assert.Equal(2.0f, timer.GetValueOrElse("progress", -1.0f));
			// 3.0 minus 1.0 minus 1.5 leaves 0.5, and the completion call has not run yet.
			scheduler.Update(1.5f);
			Assert.Equal(0.5f, timer.GetValueOrElse("progress", -1.0f));
			Assert.Equal(0, completed);

			// This step overshoots, and progress stops at 0.0 rather than going to -0.5. The
			// completion call runs once, even after the further update.
			scheduler.Update(1.0f);
			scheduler.Update(1.0f);
			Assert.Equal(0.0f, timer.GetValueOrElse("progress", -1.0f));
			Assert.Equal(1, completed);
		}
	}
}
