using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

public class LoadingTests : Play
{
	[Fact]
	public void J7_LevelLoader_fades_shows_loading_picture_and_loads_level()
	{
		GameObject cover = Obj("fondnoir", 0, 0, false);
		cover.renderer.enabled = false;
		Texture loading = new Texture();
		GameObject button = Obj("bouton", 3, 2);
		Add<LevelLoader>(button, s => { s.fondnoir = cover; s.levelsuivant = "niveau1"; s.texturechargement = loading; });
		Engine.Frames(2);
		Assert.Same(button, Engine.Click(button));
		Assert.True(Shown(cover));
		Assert.Equal(0f, cover.renderer.material.color.a);
		Engine.Seconds(0.5f);
		Assert.InRange(cover.renderer.material.color.a, 0.4f, 0.6f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Seconds(0.6f);
		Assert.Equal(1f, cover.renderer.material.color.a);
		Assert.Equal("niveau1", Application.loadedLevelName);
		Assert.Same(loading, Assert.Single(GUI.drawn).Value);
		Assert.Empty(Engine.errors);
	}
}
