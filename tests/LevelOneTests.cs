/*
 * Checks the prototype level through the Play helpers. Each test starts the scene and drives it
 * with waits, clicks, moves and shots. It then reads saved preferences, on-screen texts and the
 * time-stamped log, comparing times to one decimal place.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelOneTests
{
	[Fact]
	public void ThePrototypeLevelShowsLifeAndABulletKillsTheEnemy()
	{
		Play.In("level1", "wait 0.1");
		Assert.Equal(100, PlayerPrefs.GetInt("playerLife"));
		Assert.Equal("Player Life: 100\nZombie Life: 0", Play.Text("HUD"));
		Assert.Equal("Nenhum botao de açao pressionado", Play.Text("actionText"));
		// The action text is expected to change only once this preference is set, before the shot
		// that kills the enemy.
		PlayerPrefs.SetInt("actionButton", 1);
		Play.Do("fire bullet player inimigo", "wait 0.5");
		Assert.Equal("Botao 'Action' esta sendo pressionado", Play.Text("actionText"));
		Assert.False(Play.Alive("inimigo"));
		Assert.Equal(new Vector3(0, 0, 20).ToString(), GameObject.Find("inimigo_morto(Clone)").transform.position.ToString());
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(0, false)]
	public void TheGunAimsUnlessTheAimButtonIsOff(int aimButton, bool aims)
	{
		Host.Start("level1");
		PlayerPrefs.SetInt("aimButton", aimButton);
		var log = Play.Do("wait 1.1");
		Assert.Equal(aims ? 0 : -1, log.At("animation gun: Aim"), 1);
		Assert.Equal(aims ? 1 : -1, log.At("animation gun: Aiming"), 1);
		// EndsWith keeps the "Aiming" lines out of this count, so exactly one start-of-aim line is
		// expected when aiming and none otherwise.
		Assert.Equal(aims ? 1 : 0, log.Count(l => l.EndsWith("animation gun: Aim")));
	}

	[Fact]
	public void TheDoorsOpenOnceAfterThePlayerEntersTheDoorway()
	{
		var log = Play.In("level1", "wait 0.1", "click action", "click Action");
		Assert.False(log.Has("animation door") || log.Has("mouse clicou"));
		// Clicks made before entering the doorway must do nothing. After the move, three clicks in
		// both letter cases still give each door a single animation.
		log = Play.Do("move player porta", "click action", "click action", "click Action");
		Assert.Single(log.FindAll(l => l.EndsWith("animation door1: porta")));
		Assert.Single(log.FindAll(l => l.EndsWith("animation door2: porta")));
		Assert.True(log.Has("print: mouse clicou"));
	}
}
