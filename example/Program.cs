// Plays the engine's part for one short level: builds its objects as a scene would, sets the
// scripts' fields as the editor would, then runs frames with the stand-in's frame runner.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program {
	static GameObject Make<T>(string name) where T : Component, new() {
		GameObject go = new GameObject(name);
		go.AddComponent<T>();
		return go;
	}

	static void Main() {
		Application.LoadLevel(1);
		// The intro locks the mobile controls until its timer runs out.
		lavariableDETENTE detente = new GameObject("detente").AddComponent<lavariableDETENTE>();
		detente.mobilecambas = Make<GraphicRaycaster>("MobileCanvas");
		detente.movjoystick = Make<Image>("Joystick");
		detente.movjoystickfondo = Make<Image>("JoystickBackground");
		detente.botonview = Make<Image>("View");
		detente.botonjump = Make<Image>("Jump");
		detente.botonpunch = Make<Image>("Punch");
		detente.botonshoot = Make<Image>("Shoot");
		detente.canvasmenu = new GameObject("CanvasMenu");
		saltarINTRO intro = new GameObject("Intro").AddComponent<saltarINTRO>();
		intro.lavariableDetente = detente.gameObject;
		intro.tiempoespera = 2;
		// The player, walking where the camera looks; the stand-in has no floor, so gravity carries it down.
		GameObject player = Make<CharacterController>("Player");
		player.tag = "Player";
		ControlenC control = player.AddComponent<ControlenC>();
		control.cameraTransform = new GameObject("Camera").transform;
		// The HUD alarm and a soldier whose animator raises it.
		ALARMA alarm = new GameObject("AlarmManager").AddComponent<ALARMA>();
		alarm.text_Alarma = Make<Text>("AlarmText");
		alarm.camaramap = new GameObject("MapCamera");
		alarm.marcomap = new GameObject("MapFrame");
		alarm.musicalarma = new GameObject("AlarmMusic");
		alarm.musictranqui = new GameObject("CalmMusic");
		GameObject soldier = Make<Animator>("Soldier");
		poneralarma events = soldier.AddComponent<poneralarma>();
		events.animenemy = soldier.GetComponent<Animator>();
		events.PLAYER = player;
		events.alarmamanager = alarm.gameObject;
		// The level's end, fifteen units ahead.
		LevelCompleteTrigger end = new GameObject("LevelEnd").AddComponent<LevelCompleteTrigger>();
		end.transform.position = new Vector3(0, 0, 15);
		end.complete = new GameObject("CompletePanel");
		end.complete.SetActive(false);
		end.grupoenemigos = new GameObject("Enemies");
		end.cosasdejuego = new GameObject("GameThings");

		for (int frame = 1; frame <= 80; frame++) {
			if (!intro.gameObject.activeSelf) Input.SetAxis("Vertical", 1);
			if (frame == 35) soldier.SendMessage("alarmatrue");
			FrameRunner.RunFrame(0.1f);
			if (player.transform.position.z >= end.transform.position.z) {
				end.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<CharacterController>());
				Console.WriteLine("t={0:F1}s the player reaches the level's end", Time.time);
				break;
			}
			if (frame % 10 == 0) {
				string text = alarm.text_Alarma.activeSelf ? alarm.text_Alarma.GetComponent<Text>().text : "no alert";
				Console.WriteLine("t={0:F1}s player at {1}, controls locked: {2}, {3}", Time.time, player.transform.position, detente.detente, text);
			}
		}
		Console.WriteLine("complete panel shows: {0}, saved LastLevel: {1}", end.complete.activeSelf, PlayerPrefs.GetInt("LastLevel"));
	}
}
