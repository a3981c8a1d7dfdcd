using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace GameTests
{
	public class OrderMode : GameMode_Base
	{
		public List<string> log;
		public bool managersResult = true;
		public override bool InitializeCustomManagers() { log.Add("managers"); return managersResult; }
		public override void InitializeCustomScene() { log.Add("scene"); }
		public override void FinishCustomScene() { log.Add("finish" + (GameLoaded ? " loaded" : "")); }
	}

	public class OrderModule : ModuleBase
	{
		public List<string> log;
		public override IEnumerator Init()
		{
			log.Add("module start");
			yield return null;
			log.Add("module end");
		}
	}

	public class PingEvent : GameEvent { }
	public class PongEvent : GameEvent { }

	public class CoreTests
	{
		static OrderMode BuildMode(List<string> log, bool managersResult)
		{
			GameMode_Base.initialized = false;
			GameObject go = new GameObject("GameMode");
			GameObject module = new GameObject("Module");
			module.transform.SetParent(go.transform);
			module.AddComponent<OrderModule>().log = log;
			OrderMode mode = go.AddComponent<OrderMode>();
			mode.log = log;
			mode.managersResult = managersResult;
			return mode;
		}

		[Fact]
		public void InitRunsModulesThenSceneThenFinish()
		{
			Host.Reset();
			List<string> log = new List<string>();
			OrderMode mode = BuildMode(log, true);
			Assert.Same(mode, GameMode_Base.Get());
			Assert.IsType<OrderModule>(mode.GetModule(typeof(OrderModule)));
			Assert.Single(mode.Modules);

			mode.StartCoroutine(mode.Init());
			Assert.True(Host.RunUntil(() => mode.GameLoaded, 5f));
			Assert.Equal(new[] { "managers", "module start", "module end", "scene", "finish" }, log);
			Assert.True(GameMode_Base.initialized);
		}

		[Fact]
		public void FalseCustomManagersStopsTheSetUp()
		{
			Host.Reset();
			List<string> log = new List<string>();
			OrderMode mode = BuildMode(log, false);
			mode.StartCoroutine(mode.Init());
			Host.RunSeconds(2f);
			Assert.Equal(new[] { "managers" }, log);
			Assert.False(mode.GameLoaded);
			Assert.False(GameMode_Base.initialized);
		}

		[Fact]
		public void BusCallsListenersOfTheEventTypeOnce()
		{
			Host.Reset();
			int pings = 0;
			GameMode_EventManager.EventDelegate<PingEvent> onPing = e => pings++;
			GameMode_EventManager.AddListener(onPing);
			GameMode_EventManager.AddListener(onPing);

			GameMode_EventManager.TriggerEvent(new PingEvent());
			GameMode_EventManager.TriggerEvent<PingEvent>(new PingEvent());
			GameMode_EventManager.TriggerEvent(new PongEvent());
			Assert.Equal(2, pings);

			GameMode_EventManager.RemoveListener(onPing);
			GameMode_EventManager.TriggerEvent(new PingEvent());
			Assert.Equal(2, pings);
		}

		[Fact]
		public void TimedEventFiresAfterItsSecondsAndSurvivesTheGameMode()
		{
			Host.Reset();
			int pings = 0;
			GameMode_EventManager.EventDelegate<PingEvent> onPing = e => pings++;
			GameMode_EventManager.AddListener(onPing);
			OrderMode mode = BuildMode(new List<string>(), true);

			GameMode_EventManager.TriggerTimedEvent(2, new PingEvent());
			Object.Destroy(mode.gameObject);
			Host.RunSeconds(1.5f);
			Assert.Equal(0, pings);
			Host.RunSeconds(1f);
			Assert.Equal(1, pings);
			Host.RunSeconds(3f);
			Assert.Equal(1, pings);
			GameMode_EventManager.RemoveListener(onPing);
		}
	}
}
