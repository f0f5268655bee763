/*
 * Checks effect, audio, camera, animator and scene-change scripts. Tests that need the battle's
 * singletons (floating texts, music, the base, the shock pool) open a battle with Play.Battle; the
 * rest call Engine.Reset and build bare objects with Add<T>, one script at a time. The clock is
 * advanced with Engine.Step and Engine.Run so that each timer is checked just before and just
 * after it ends.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Effects;
using Xunit;

/// <summary>Jobs 21 to 26: floating texts, music, the camera, effect and animator scripts, and the scene change.</summary>
public class EffectTests
{
    /// <summary>
    /// Creates a named GameObject, which registers itself with the engine in its constructor, and
    /// returns the T attached to it.
    /// </summary>
    static T Add<T>(string name = "obj") where T : Component => new GameObject(name).AddComponent<T>();

    [Fact]
    public void FloatingTextsShowThenHideOrPark()
    {
        var heath = Play.Battle(0);
        var hero = heath.transform.position;
        // Hidden floating texts are expected to move here, 1000 above the hero, rather than be
        // deactivated.
        var parked = hero + Vector3.up * 1000;
        var enemy = new Vector3(5, 0, 5);

        var zt = ZTGXText.zTGXText;
        zt.ZTGXXS("状态", 0.4f);
        Assert.Equal(hero + Vector3.up * 2, zt.transform.position);
        DRBUFF.dRBUFF.DRZTXS("减速", enemy, 2);
        Assert.Equal("减速", DRBUFF.dRBUFF.GetComponent<Text>().text);
        Assert.Equal(enemy + Vector3.up * 2, DRBUFF.dRBUFF.transform.position);
        DRJBText.dRJBText.JBXS(5, "+");
        Assert.Equal("+5", DRJBText.dRJBText.GetComponent<Text>().text);
        Assert.True(DRJBText.dRJBText.GetComponent<Animator>().GetBool("Play"));
        EWaiSHText.ewaiSHText.DRSHXS(enemy, 7);
        Assert.Equal("-7", EWaiSHText.ewaiSHText.GetComponent<Text>().text);
        // The extra-damage text sits at the enemy, offset by (3, 2.5, 0).
        Assert.Equal(enemy + new Vector3(3, 2.5f, 0), EWaiSHText.ewaiSHText.transform.position);
        var demage = GameObject.Find("Canvas").transform.Find("DemageText").GetComponent<DemageText>();
        demage.SHXS(12.5f);
        Assert.Equal("-12.5", demage.GetComponent<Text>().text);
        var jqqd = Play.Find<JQQDText>("JQQDText");
        jqqd.JQQDXS();
        var teXiao = BulletsPool.bulletsPoolInstance.GetPooledObjectTeXiao();
        teXiao.SetActive(true);

        // Timeline: at 0.2 s the damage text is hidden; at 0.32 s the pooled effect is off and the
        // extra-damage text is parked; at 0.42 s the status text and DRJBText are parked, the
        // latter with Play cleared; at 0.52 s JQQD is hidden, while the debuff text stays until
        // 0.82 s.
        Engine.Run(0.2f);
        Assert.False(demage.gameObject.activeSelf);
        Assert.True(teXiao.activeSelf);
        Assert.Equal(enemy + new Vector3(3, 2.5f, 0), EWaiSHText.ewaiSHText.transform.position);
        Engine.Run(0.12f);
        Assert.False(teXiao.activeSelf);
        Assert.Equal(parked, EWaiSHText.ewaiSHText.transform.position);
        Assert.Equal(hero + Vector3.up * 2, zt.transform.position);
        Engine.Run(0.1f);
        Assert.Equal(parked, zt.transform.position);
        Assert.Equal(parked, DRJBText.dRJBText.transform.position);
        Assert.False(DRJBText.dRJBText.GetComponent<Animator>().GetBool("Play"));
        Engine.Run(0.1f);
        Assert.False(jqqd.gameObject.activeSelf);
        Assert.Equal(enemy + Vector3.up * 2, DRBUFF.dRBUFF.transform.position);
        Engine.Run(0.3f);
        Assert.Equal(parked, DRBUFF.dRBUFF.transform.position);
    }

    [Fact]
    public void SceneMusicSwitchesAndStopsAndOtherClipsPlayWithTheirVolumes()
    {
        Play.Battle(0);
        var music = ChangJingMusic.changJingMusic;
        // QieHuan1 plays music0[1], QieHuan0 switches back to music0[0], and Stopaudio stops the
        // source.
        music.QieHuan1();
        Assert.Same(music.music0[1], music.audioSou.clip);
        Assert.True(music.audioSou.isPlaying);
        music.QieHuan0();
        Assert.Same(music.music0[0], music.audioSou.clip);
        music.Stopaudio();
        Assert.False(music.audioSou.isPlaying);

        var qiTa = ChangJingMusicQiTa.changJingMusicQiTa;
        // Each call selects a clip and a volume; for example, HuiFuXueLiang plays audioClip[2] at
        // 0.6.
        foreach (var (play, clip, volume) in new (System.Action, int, float)[] { (qiTa.FeiJiFeiGuo1, 1, 0.3f), (qiTa.HuiFuXueLiang, 2, 0.6f), (qiTa.SiWang, 3, 1) })
        {
            play();
            Assert.Same(qiTa.audioClip[clip], qiTa.audioSou.clip);
            Assert.Equal(volume, qiTa.audioSou.volume);
            Assert.True(qiTa.audioSou.isPlaying);
        }
        // HuiFuNengLiang0 plays the separate bullet-switch source rather than audioSou.
        qiTa.HuiFuNengLiang0();
        Assert.True(qiTa.andioQiHuanzidan.isPlaying);
    }

    [Fact]
    public void CameraKeepsItsOffsetToAMovingTargetSmoothly()
    {
        Engine.Reset();
        var target = new GameObject("target").transform;
        var camera = Add<CameraFollow>("camera");
        camera.transform.position = new Vector3(0, 10, -10);
        camera.target = target;
        // The first step runs with the target at the origin, so the kept offset is (0, 10, -10);
        // after the target moves to x = 5, one step leaves the camera strictly partway, and 3 s
        // later it sits at (5, 10, -10).
        Engine.Step(Play.Dt);
        target.position = new Vector3(5, 0, 0);
        Engine.Step(Play.Dt);
        Assert.InRange(camera.transform.position.x, 0.1f, 4.9f);
        Engine.Run(3);
        Assert.Equal(5, camera.transform.position.x, 2);
        Assert.Equal(10, camera.transform.position.y, 2);
        Assert.Equal(-10, camera.transform.position.z, 2);
    }

    [Fact]
    public void ExplosionPushesOnlyTheBodiesInItsRadiusAndScalesItsParticles()
    {
        Play.Battle(0);
        var jiDi = Object.FindObjectsOfType<JiDiHeath>().Single();
        // Multiplier 2 is set before the base dies, and the spawned particles are expected at
        // startSize 2, startSpeed 10 and startLifetime 7.5.
        jiDi.effict.GetComponent<ParticleSystemMultiplier>().multiplier = 2;
        Rigidbody Body(float distance)
        {
            var body = new GameObject("body").AddComponent<Rigidbody>();
            body.gameObject.AddComponent<Collider>();
            body.transform.position = jiDi.transform.position + new Vector3(distance, 0, 0);
            return body;
        }
        // Bodies 15 and 25 units out along x: the near one is pushed away in +x and the far one
        // keeps zero velocity, so the radius lies between them.
        var near = Body(15);
        var far = Body(25);
        // Damage equal to the base's whole HP is expected to set off the explosion.
        jiDi.TakeDemage(jiDi.HP);
        Engine.Run(0.1f);
        Assert.True(near.velocity.x > 0);
        Assert.Equal(Vector3.zero, far.velocity);
        var particles = Object.FindObjectsOfType<ExplosionPhysicsForce>().Single().GetComponent<ParticleSystem>();
        Assert.Equal(2, particles.startSize);
        Assert.Equal(10, particles.startSpeed);
        Assert.Equal(7.5f, particles.startLifetime);
        Assert.True(particles.isPlaying);
    }

    [Fact]
    public void FireLightFlickersAndMovesUntilExtinguished()
    {
        Engine.Reset();
        var parent = new GameObject("fire");
        var fire = Add<Light>("light");
        fire.transform.parent = parent.transform;
        var script = fire.gameObject.AddComponent<FireLight>();
        var intensities = new System.Collections.Generic.HashSet<float>();
        // Twenty steps of 0.05 s make one second; more than 10 distinct intensities show the
        // flicker, which stays within 0 to 2 and within 0.9 of Vector3.up locally.
        for (int i = 0; i < 20; i++)
        {
            Engine.Step(0.05f);
            intensities.Add(fire.intensity);
            Assert.InRange(fire.intensity, 0, 2);
            Assert.InRange(Vector3.Distance(fire.transform.localPosition, Vector3.up), 0, 0.9f);
        }
        Assert.True(intensities.Count > 10);
        script.Extinguish();
        // After Extinguish the light is disabled within 0.2 s and stops moving.
        var stopped = fire.transform.localPosition;
        Engine.Run(0.2f);
        Assert.False(fire.enabled);
        Assert.Equal(stopped, fire.transform.localPosition);
    }

    [Fact]
    public void ExtinguishStopsEmissionAndSmokePlaysOneOfItsClips()
    {
        Engine.Reset();
        var fire = Add<ParticleSystem>("fire");
        var child = new GameObject("sparks").AddComponent<ParticleSystem>();
        // The child system checks that Extinguish also stops emission below the object it is on.
        child.transform.parent = fire.transform;
        var extinguishable = fire.gameObject.AddComponent<ExtinguishableParticleSystem>();
        var smoke = Add<AudioSource>("smoke");
        // The smoke must pick one of these two clips and play it.
        var sounds = new[] { new AudioClip("a", 1), new AudioClip("b", 1) };
        smoke.gameObject.AddComponent<SmokeParticles>().extinguishSounds = sounds;
        Engine.Step(Play.Dt);
        Assert.True(fire.emission.enabled);
        extinguishable.Extinguish();
        Assert.False(fire.emission.enabled);
        Assert.False(child.emission.enabled);
        Assert.Contains(smoke.clip, sounds);
        Assert.True(smoke.isPlaying);
    }

    [Fact]
    public void LightFlickerTogglesRandomRotateSpinsAndShotLineGrowsThin()
    {
        Engine.Reset();
        var flicker = Add<WFX_LightFlicker>("flicker");
        var light = flicker.GetComponent<Light>();
        // With time 0.1 the light is off after the first step and back on 0.1 s later.
        flicker.time = 0.1f;
        var spinner = Add<RandomRotate>("spinner");
        var shot = new GameObject("shot");
        var line = Add<LineRenderer>("line");
        line.transform.parent = shot.transform;
        // The line, parented under shot, lengthens over the first 0.1 s and is thinned to zero
        // width by 0.5 s.
        line.gameObject.AddComponent<ShotParticle_Scale>();
        Engine.Step(Play.Dt);
        Assert.False(light.enabled);
        var rotation = spinner.transform.rotation;
        float length = Vector3.Distance(line.GetPosition(0), line.GetPosition(1));
        Engine.Run(0.1f);
        Assert.True(light.enabled);
        Assert.NotEqual(rotation, spinner.transform.rotation);
        Assert.True(Vector3.Distance(line.GetPosition(0), line.GetPosition(1)) > length);
        Engine.Run(0.4f);
        Assert.Equal(0, line.startWidth, 3);
    }

    [Fact]
    public void ShockPinsEnemiesAndSpeedEffectFollowsTheHero()
    {
        var heath = Play.Battle(0);
        var enemy = Play.Turret(new Vector3(10, 0, 10));
        // A pooled shock 2 units from the turret draws it within 0.2 in half a second and is
        // deactivated by 1.6 s.
        var zhenKai = ChuShiJiaCheng3.chushiJiaCheng3.GetPooledObjectZhenKai();
        zhenKai.transform.position = new Vector3(12, 0, 10);
        zhenKai.SetActive(true);
        Engine.Run(0.5f);
        Assert.True(Vector3.Distance(enemy.transform.position, zhenKai.transform.position) < 0.2f);
        Engine.Run(1.1f);
        Assert.False(zhenKai.activeSelf);

        // The speed effect follows the hero, 0.3 above it, after one step and is destroyed within
        // 4 s.
        var jiaSu = Object.Instantiate(heath.jiasutexiao);
        heath.transform.position = new Vector3(3, 0, 4);
        Engine.Step(Play.Dt);
        Assert.Equal(heath.transform.position + Vector3.up * 0.3f, jiaSu.transform.position);
        Engine.Run(4);
        Assert.True(jiaSu == null);
    }

    [Fact]
    public void AnimatorScriptsPlayTheClickedStateFreezeAPoseAndTriggerOnButtons()
    {
        Engine.Reset();
        var controller = Add<animator_controller>();
        controller.animator = controller.gameObject.AddComponent<Animator>();
        // The clicked button's name becomes the animator state.
        controller.OnClick(new GameObject("Attack_1"));
        Assert.Equal("Attack_1", controller.animator.state);

        var settor = new GameObject("pose");
        var anim = settor.AddComponent<Animator>();
        var set = settor.AddComponent<animator_settor>();
        // Component.name writes through to the GameObject, so this renames the pose object to
        // Idle, the state expected on the animator, frozen at 0.3 with speed 0.
        set.name = "Idle";
        set.time = 0.3f;
        var attacker = new GameObject("attacker");
        var triggers = attacker.AddComponent<Animator>();
        attacker.AddComponent<player_attack>();
        Engine.Step(Play.Dt);
        Assert.Equal("Idle", anim.state);
        Assert.Equal(0.3f, anim.stateTime);
        Assert.Equal(0, anim.speed);

        // Dead and Burst pressed in the same frame set only Dead; Burst pressed alone on a later
        // frame is then set.
        Engine.Press("Dead");
        Engine.Press("Burst");
        Engine.Step(Play.Dt);
        Assert.True(triggers.GetBool("Dead"));
        Assert.False(triggers.GetBool("Burst"));
        Engine.Press("Burst");
        Engine.Step(Play.Dt);
        Assert.True(triggers.GetBool("Burst"));
    }

    [Fact]
    public void TouchingASceneChangerLoadsTheSceneItsJumpSceneNames()
    {
        Engine.Reset();
        var master = Add<SceneMaster>("hero");
        var wall = Add<Collider>("wall");
        // A hit on an untagged collider requests no level, leaving -1; one tagged SceneChanger
        // requests its JumpScene's sceneIndex, and Scenes.Follow then makes ChuShiWJ findable.
        master.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit(wall));
        Assert.Equal(-1, Application.requestedLevel);
        var changer = Add<Collider>("door");
        changer.tag = "SceneChanger";
        changer.gameObject.AddComponent<JumpScene>().sceneIndex = 1;
        master.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit(changer));
        Assert.Equal(1, Application.requestedLevel);
        Scenes.Follow();
        Assert.NotNull(GameObject.Find("ChuShiWJ"));
    }
}
