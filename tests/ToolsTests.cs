/*
 * Calls the project's general helpers directly on hand-built objects instead of through the
 * scenes. It covers path and parent lookups, cleaning and destroying objects, kept managers across
 * a scene load, string padding, image setup, the show and hide actions, and the SDKBOX and Kochava
 * bridges. Each test starts with GameRun.fresh or GameRun.boot so that no state carries over from
 * other tests. Results are checked through the returned objects, the enabled flags and the log.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The public helpers that no scene calls yet: hierarchy tools, UI and string tools, show/hide
/// actions, and the SDKBOX and Kochava bridges.
/// </summary>
public class ToolsTests {

	[Fact]
	public void hierarchyToolsFindCleanAndManageObjects() {
		GameRun.fresh();
		// Root holds a capsule collider and a mesh renderer, and middle holds a plain collider and
		// a sprite renderer, so each lookup from leaf must stop at the nearest level that holds
		// the type.
		GameObject root = new GameObject("root", typeof(CapsuleCollider), typeof(MeshRenderer));
		GameObject middle = SceneKit.node("middle", root.transform, typeof(Collider), typeof(SpriteRenderer));
		GameObject leaf = SceneKit.node("leaf", middle.transform);

		// The path lists the names from the root down and ends with a slash.
		Assert.Equal("root/middle/leaf/", ToolsObject.getObjectPath(leaf.transform));
		Assert.True(root.transform.isTypeOf(typeof(Transform)));
		Assert.Same(root.GetComponent<CapsuleCollider>(), ToolsColliders.fetchCapsuleColliderInParent(leaf.transform));
		Assert.Same(middle.GetComponent<Collider>(), ToolsColliders.fetchColliderInParent(leaf.transform));
		Assert.Same(root.GetComponent<MeshRenderer>(), ToolsComponent.fetchMeshRendererInParent(leaf.transform));
		Assert.Same(middle.GetComponent<SpriteRenderer>(), ToolsComponent.fetchSpriteRendererInParent(leaf.transform));

		// Cleaning removes middle's children and components but keeps middle itself, so leaf is
		// destroyed while the test still holds it, which isMissingRefs reports.
		ToolsComponent.cleanTransform(middle.transform);
		Assert.Equal(0, middle.transform.childCount);
		Assert.Null(middle.GetComponent<SpriteRenderer>());
		Assert.Null(middle.GetComponent<Collider>());
		Assert.True(ToolsObjects.isMissingRefs(root, leaf));
		ToolsObjects.destroy(middle);
		Assert.True(middle == null);
		Assert.False(ToolsObjects.isMissingRefs(root));

		// A manager fetched with true survives the later scene load, and a second lookup by the
		// same name returns it; the plain root object is destroyed by the load.
		ScreensManager manager = ToolsManager.getManager<ScreensManager>("[kept]", true);
		Assert.Same(manager, ToolsManager.getManager<ScreensManager>("[kept]"));
		Assert.Same(ToolsManager.getGameObject("root"), root);
		Host.RegisterScene("arena_empty", () => { });
		UnityEngine.SceneManagement.SceneManager.LoadScene("arena_empty");
		Assert.True(manager != null);
		Assert.True(root == null);
		// The category is matched against the loaded scene arena_empty, so arena matches and menu
		// does not.
		Assert.True(ToolsManager.openedSceneCategorie("arena"));
		Assert.False(ToolsManager.openedSceneCategorie("menu"));
	}

	[Fact]
	public void uiToolsAndShowHideActionsSwitchWhatIsDrawn() {
		GameRun.fresh();
		// Pads with leading zeros to the width, 2 when none is given, and never cuts a longer
		// number: 1234 with width 3 stays 1234.
		Assert.Equal("007", ToolsString.addZeros(7, 3));
		Assert.Equal("05", ToolsString.addZeros(5));
		Assert.Equal("1234", ToolsString.addZeros(1234, 3));

		Image image = SceneKit.image("image", null);
		// With a sprite the image is enabled and returned; with a null sprite it is disabled.
		Assert.Same(image, ToolsUi.setupImage(image.transform, new Sprite("thumb"), Color.red, true));
		Assert.True(image.enabled);
		ToolsUi.setupImage(image.transform, null, Color.red, true);
		Assert.False(image.enabled);

		GameObject go = new GameObject("actions", typeof(ActionShowHideRender), typeof(ActionShowHideSpriteRender), typeof(ActionShowHideUiImage), typeof(ActionShowHideUiText));
		SpriteRenderer sprite = SceneKit.add<SpriteRenderer>("sprite", go.transform);
		Text text = SceneKit.text("text", go.transform);
		go.GetComponent<ActionShowHideRender>().targets = new Renderer[] { sprite };
		go.GetComponent<ActionShowHideSpriteRender>().targets = new SpriteRenderer[] { sprite };
		go.GetComponent<ActionShowHideUiImage>().targets = new Image[] { image };
		go.GetComponent<ActionShowHideUiText>().targets = new Text[] { text };

		// Every action is reversed first so all targets start hidden. The sprite is the target of
		// both renderer actions, so the second action's reverse undoes the first one's play.
		foreach(ActionDoer action in go.GetComponents<ActionDoer>()) action.reverse();
		Assert.False(sprite.enabled || image.enabled || text.enabled);
		go.GetComponent<ActionShowHideRender>().play();
		Assert.True(sprite.enabled);
		go.GetComponent<ActionShowHideSpriteRender>().reverse();
		Assert.False(sprite.enabled);
		go.GetComponent<ActionShowHideUiImage>().play();
		go.GetComponent<ActionShowHideUiText>().play();
		Assert.True(image.enabled && text.enabled);
	}

	[Fact]
	public void sdkBoxAndKochavaBridgesReportToTheirServices() {
		GameRun.boot();
		SdkBoxBridge sdkBox = GameRun.find<SdkBoxBridge>();
		// Each callback is called directly with test values, and only the line it logs is checked.
		sdkBox.onInitialized(true);
		sdkBox.onProductRequestFailure("no products");
		sdkBox.onRestoreComplete("restored");
		KochavaBridge.logEventParameters("Level Up", new System.Collections.Generic.Dictionary<string, object> { { "level", 3 } });
		KochavaBridge.logAdView("rewarded_video", "homeScreenGiftButton");

		string log = GameRun.log();
		Assert.Contains("~~SDKBOX~~ msg : Init True", log);
		Assert.Contains("~~SDKBOX~~ msg : onProductRequestFailure: no products", log);
		Assert.Contains("~~SDKBOX~~ msg : onRestoreComplete: restored", log);
		// The event name is lowercased and the parameters are written as JSON.
		Assert.Contains("[kochava] event level up {\"level\":3}", log);
		Assert.Contains("[kochava] event AdView adPlacement=homeScreenGiftButton adType=rewarded_video", log);
	}
}
