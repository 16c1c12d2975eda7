using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	StringWriter output = new StringWriter();

	public MenuTests()
	{
		Console.SetOut(output);
		QualitySetting.IsHighQuality = true;
		Scene.Load();
	}

	[Fact]
	public void StartShowsTheMenuThenPlaysTheMusic()
	{
		PlayerLoop.Run(3.4f);
		Assert.Equal(new Vector3(0, -300, 0), MainInterfaceControl.Instance.StartGame.localPosition);
		Assert.Contains("sound: StartGame", output.ToString());
		Assert.DoesNotContain("music:", output.ToString());
		PlayerLoop.Run(0.2f);
		Assert.Contains("music: UIBackground", output.ToString());
	}
}
