using System.Linq;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact] // job 1
    public void FirstStartBuildsTheCatalogueOnce()
    {
        var scene = World.Start();
        int count = CanvasController.getListSong1().Count;
        Assert.Equal(count, scene.canvasController.songs.Count);
        Assert.Equal("First Snow", scene.canvasController.songs[0].songName);
        Assert.False(GameStats.isFirstTimeInit());

        Engine.Reset();
        scene = MenuScene.Load();
        Engine.Frame();
        Assert.Equal(count, DatabaseHelper.getInstance().getAllSongs().Count);
    }
}
