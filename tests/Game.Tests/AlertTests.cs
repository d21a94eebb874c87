/*
 * Checks the alert label's queue: two texts added with addText and one with addTextDonstart show
 * in turn as the label fades in and out. The fourth text, added while others still wait, never
 * shows.
 */
using UnityEngine;
using Xunit;

public class AlertTests
{
	[Fact]
	public void QueuedTextsShowInTurnFadingInAndOutAndAThirdWaitingIsDropped()
	{
		Game.Boot();
		UI_AlertText alert = ViewManager.VM.Alert;
		UILabel label = alert.GetComponent<UILabel>();
		alert.addText("one", 2f);
		alert.addText("two", 2f);
		alert.addTextDonstart("three", 2f);
		alert.addTextDonstart("dropped", 2f);
		float start = label.alpha;
		Engine.Frame();
		Assert.InRange(label.alpha, start + 0.01f, 0.99f);

		Assert.Equal(new[] { "one", "two", "three" }, Game.Watch(label, 10f).ToArray());
		Assert.True(label.alpha <= 0);
		Assert.Empty(Engine.Errors);
	}
}
