/*
 * Gameplay tests build small scenes from a few components, run frames through the host, then
 * assert on the exact positions, names, scales and texture offsets the components produce. Each
 * test sets public fields directly before the first frame, so the components read their setup on
 * that frame.
 */
using UnityEngine;
using Xunit;

public class GameplayTests : SceneTest
{
    /// <summary>
    /// These nine names double as the prefab field infixes and as the keys that the factory's
    /// Create accepts.
    /// </summary>
    private static readonly string[] Animals = { "tiger", "rhino", "raccoon", "gorilla", "elephant", "panda", "lizard", "boar", "bird" };

    [Fact]
    public void AnimalFactoryCopiesTheMatchingPrefab()
    {
        AnimalFactory factory = Add<AnimalFactory>();
        foreach (string animal in Animals)
        {
            // Prefab fields are found by reflection as m_ plus the name plus ModelPrefab, so a
            // name with no matching field makes GetField return null and this line throw.
            typeof(AnimalFactory).GetField("m_" + animal + "ModelPrefab").SetValue(factory, Host.Prefab(animal));
        }
        Host.RunFrame(0f, false);

        foreach (string animal in Animals)
        {
            // Every created copy is named after the prefab with the engine's "(Clone)" suffix,
            // such as "tiger(Clone)".
            Assert.Equal(animal + "(Clone)", factory.Create(animal).name);
        }
        // The lookup is case sensitive: "Tiger" matches nothing and yields null, as does a null
        // key.
        Assert.Null(factory.Create("Tiger"));
        Assert.Null(factory.Create(null));
        Add<AnimalFactory>();
        // A second factory fails on its first frame, and the first one stays the registered
        // instance.
        Assert.Throws<UnityException>(() => Host.RunFrame(0f, false));
        Assert.Same(factory, AnimalFactory.Instance);
    }

    [Fact]
    public void CoinsManagerCreatesTurnsAndRemovesCoins()
    {
        CoinsManager manager = Add<CoinsManager>();
        manager.m_coinPrefab = Host.Prefab("Coin").AddComponent<Coin>();
        // The five coins at z=10 have y = 0, 0.5, 1, 1.5 and 2, the column with a negative last
        // argument adds none, and the third call adds one coin at y=1, z=30, for six in all.
        manager.CreateRandomCoinColumn(0f, 2f, 4, 10f, 1f);
        manager.CreateRandomCoinColumn(0f, 2f, 4, 20f, -1f);
        manager.CreateRandomCoinColumn(1f, 1f, 3, 30f, 1f);
        // A 90 degree turn about y is the quaternion (0, sin 45°, 0, cos 45°), so both y and w are
        // about 0.7071.
        Coin.m_angle = 90f;
        Host.RunFrame(0f, false);

        Coin[] coins = Object.FindObjectsOfType<Coin>();
        Assert.Equal(6, coins.Length);
        // Indexing assumes FindObjectsOfType returns the coins in creation order.
        for (int i = 0; i < 5; ++i)
        {
            Assert.Equal(new Vector3(0f, i * 0.5f, 10f), coins[i].transform.position);
        }
        Assert.Equal(new Vector3(0f, 1f, 30f), coins[5].transform.position);
        Assert.Equal(0.7071f, coins[0].transform.rotation.y, 4);
        Assert.Equal(0.7071f, coins[0].transform.rotation.w, 4);
        // The coin exactly at z=30 survives, so only coins strictly before the position are
        // removed.
        manager.RemoveCoinsBeforePosition(30f);
        Assert.Same(coins[5], Assert.Single(Object.FindObjectsOfType<Coin>()));
        manager.RemoveAllCoins();
        Assert.Empty(Object.FindObjectsOfType<Coin>());
    }

    [Fact]
    public void ChunkControllerMovesOneChunkAheadPerTrigger()
    {
        GameObject runner = new GameObject("runner");
        GameObject first = new GameObject("first");
        GameObject second = new GameObject("second");
        ChunkController controller = Add<ChunkController>();
        controller.m_trackingObject = runner.transform;
        controller.m_chunks = new GameObject[] { first, second };
        // Traced frame by frame: at 59 nothing moves; at 60 the first chunk jumps to 120, ahead of
        // the second; at 130 the second jumps to 180; at 300 only the first moves on the first
        // frame (to 240), and the second catches up to 300 only on the next frame, so at most one
        // chunk moves per frame.
        float[] runnerZ = { 0f, 59f, 60f, 130f, 300f, 300f };
        float[] firstZ = { 0f, 0f, 120f, 120f, 240f, 240f };
        float[] secondZ = { 60f, 60f, 60f, 180f, 180f, 300f };

        for (int i = 0; i < runnerZ.Length; ++i)
        {
            runner.transform.position = new Vector3(0f, 0f, runnerZ[i]);
            Host.RunFrame(0.1f, false);
            Assert.Equal(firstZ[i], first.transform.position.z);
            Assert.Equal(secondZ[i], second.transform.position.z);
        }
    }

    [Fact]
    public void CamerasFollowTheirTargetWithZWrapped()
    {
        GameObject runner = new GameObject("runner");
        runner.transform.position = new Vector3(1f, 2f, 600f);
        BackgroundCamera background = Add<BackgroundCamera>();
        background.m_trackingObject = runner.transform;
        ChunkCamera chunks = Add<ChunkCamera>();
        chunks.m_trackingObject = runner.transform;
        Host.RunFrame(0.1f, false);

        Assert.Equal(1f, background.transform.position.x);
        Assert.Equal(2f, background.transform.position.y);
        // x and y are copied from the target, while z is asserted to the wrapped values shown here
        // for targets at 600 and at -500.
        Assert.Equal(182.95f, background.transform.position.z, 3);
        Assert.Equal(43.4592f, chunks.transform.position.z, 3);
        runner.transform.position = new Vector3(0f, 0f, -500f);
        Host.RunFrame(0.1f, false);
        Assert.Equal(-82.95f, background.transform.position.z, 3);
    }

    [Fact]
    public void BackgroundRendererSizesPlanesAndScrollsWrapped()
    {
        Screen.width = 800;
        Screen.height = 1000;
        BackgroundRenderer background = Add<BackgroundRenderer>();
        background.m_camera = Add<Camera>();
        background.m_skyPlane = Add<Renderer>().gameObject;
        background.m_rocksPlane = Add<Renderer>().gameObject;
        Host.RunFrame(0.5f, false);

        // With an 800 by 1000 screen, the orthographic size comes out as half the height, and the
        // sky plane's x scale equals the width.
        Assert.Equal(500f, background.m_camera.orthographicSize);
        Assert.Equal(800f, background.m_skyPlane.transform.localScale.x);
        Assert.Equal(560f, background.m_skyPlane.transform.localScale.z, 3);
        Assert.Equal(400f, background.m_rocksPlane.transform.localScale.z, 3);
        Assert.Equal(220f, background.m_skyPlane.transform.localPosition.y, 3);
        Assert.Equal(135f, background.m_rocksPlane.transform.localPosition.y, 3);
        Assert.Equal(0.01f, background.m_skyPlane.renderer.material.mainTextureOffset.x, 5);
        Assert.Equal(0.02f, background.m_rocksPlane.renderer.material.mainTextureOffset.x, 5);
        // Total time is 30.5 s: the sky offset, 0.02 per second, reaches 0.61, and the rocks
        // offset, 0.04 per second, reaches 1.22, which wraps to 0.22.
        Host.RunFrame(30f, false);
        Assert.Equal(0.61f, background.m_skyPlane.renderer.material.mainTextureOffset.x, 4);
        Assert.Equal(0.22f, background.m_rocksPlane.renderer.material.mainTextureOffset.x, 4);
    }
}
