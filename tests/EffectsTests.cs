using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectsTests : Level {
	[Fact]
	public void AlarmCountsDownThenRestoresTheMinimap() {
		ALARMA a = Add<ALARMA>();
		Text text = Add<Text>();
		a.text_Alarma = text.gameObject;
		a.camaramap = new GameObject();
		a.marcomap = new GameObject();
		a.musicalarma = new GameObject();
		a.musictranqui = new GameObject();
		a.contador = 2.34f;
		Frames(1, 0.1f);
		Assert.Equal("ALERT : 2.3", text.text);
		Assert.True(a.alarma && text.gameObject.activeSelf && a.musicalarma.activeSelf);
		Assert.False(a.camaramap.activeSelf || a.marcomap.activeSelf || a.musictranqui.activeSelf);
		a.contador = 0.46f;
		Frames(1, 0.1f);
		Assert.Equal("ALERT : .5", text.text);
		Frames(5, 0.1f);
		Assert.False(a.alarma || text.gameObject.activeSelf || a.musicalarma.activeSelf);
		Assert.True(a.camaramap.activeSelf && a.marcomap.activeSelf && a.musictranqui.activeSelf);
		Assert.Equal(0, a.contador);
	}
}
