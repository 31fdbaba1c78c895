/*
 * Drives a player-controlled sprite in Unity. Each physics step it reads a joystick direction,
 * steers a Rigidbody2D, turns the sprite left or right, and drains a UI image's fill as a
 * countdown. Colliding with an object tagged Enemy destroys that object, plays the next clip of a
 * rotating song list and refills part of the countdown. On every twentieth catch up to two hundred
 * it also enlarges the sprite and slows it. When the fill reaches zero, FixedUpdate marks the
 * object dead, plays a death clip once, sets the animator to state 2 and destroys the object half
 * a second later. Two PlayerPrefs integers, a clip index and a Shark counter, carry state beyond
 * this object's life.
 */
using UnityEngine;
using UnityEngine.UI;

public class mymove : MonoBehaviour
{
    /// <summary>
    /// Multiplies the joystick direction into the body's velocity each physics step; each growth
    /// step lowers it by 4.
    /// </summary>
    public float speed;
    /// <summary>
    /// Count of enemies eaten. Growth keys off multiples of 20 up to 200, counted from whatever
    /// value this field starts with.
    /// </summary>
    public int eat;
    /// <summary>
    /// Start replaces any Inspector assignment with 291 clips loaded from Resources, and the
    /// collision handler cycles through them.
    /// </summary>
    public AudioClip[] baby_shark;
    public AudioClip grow;
    public AudioClip died;
    /// <summary>
    /// Source of the steering vector. Only its InputDirection is read, once per physics step.
    /// </summary>
    public VJHandler jsMovement;
    /// <summary>
    /// Its fillAmount, which Unity clamps to 0..1, is this object's life timer: FixedUpdate drains
    /// it and treats exactly 0 as death, and each catch adds to it.
    /// </summary>
    public Image cooldown;
    /// <summary>
    /// Seconds a full bar takes to drain to zero. Each catch refunds 2/waitTime of the bar, so at
    /// 10 a catch buys back two seconds.
    /// </summary>
    public float waitTime = 10.0f;
    /// <summary>
    /// Gates the drain. While false the fill never falls, so the countdown cannot run out; nothing
    /// in this class sets it.
    /// </summary>
    public bool coolingDown;
    private Rigidbody2D rb;
    private Animator anim;
    /// <summary>
    /// True while animator layer 0 is in the eat state, and it freezes left/right facing during the
    /// bite. It is read before it is refreshed in FixedUpdate, so the facing test sees the previous
    /// step's value.
    /// </summary>
    private bool isEat;
    private bool isDead;
    private bool isDiedPlayed;
    /// <summary>
    /// Starts true, so the sprite stays unflipped until the first leftward input.
    /// </summary>
    private bool isRight = true;
    private Vector3 direction;
    private Vector3 movement;


    // Start is called before the first frame update
    void Start()
    {
        // Loads the numbered clips baby_shark (1) to baby_shark (291) into indices 0 to 290.
        // Resources.Load gives null for a missing path, and the as cast gives null for an asset
        // that is not audio. Either case leaves a null slot, which is handed to the AudioSource
        // when its turn in the rotation comes.
        baby_shark = new AudioClip[]
        {
            Resources.Load("baby_shark/baby_shark (1)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (2)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (3)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (4)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (5)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (6)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (7)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (8)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (9)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (10)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (11)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (12)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (13)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (14)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (15)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (16)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (17)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (18)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (19)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (20)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (21)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (22)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (23)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (24)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (25)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (26)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (27)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (28)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (29)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (30)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (31)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (32)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (33)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (34)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (35)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (36)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (37)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (38)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (39)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (40)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (41)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (42)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (43)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (44)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (45)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (46)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (47)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (48)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (49)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (50)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (51)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (52)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (53)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (54)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (55)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (56)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (57)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (58)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (59)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (60)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (61)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (62)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (63)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (64)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (65)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (66)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (67)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (68)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (69)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (70)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (71)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (72)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (73)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (74)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (75)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (76)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (77)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (78)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (79)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (80)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (81)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (82)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (83)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (84)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (85)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (86)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (87)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (88)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (89)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (90)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (91)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (92)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (93)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (94)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (95)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (96)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (97)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (98)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (99)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (100)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (101)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (102)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (103)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (104)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (105)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (106)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (107)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (108)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (109)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (110)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (111)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (112)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (113)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (114)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (115)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (116)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (117)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (118)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (119)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (120)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (121)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (122)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (123)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (124)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (125)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (126)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (127)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (128)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (129)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (130)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (131)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (132)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (133)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (134)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (135)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (136)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (137)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (138)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (139)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (140)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (141)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (142)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (143)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (144)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (145)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (146)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (147)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (148)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (149)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (150)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (151)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (152)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (153)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (154)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (155)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (156)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (157)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (158)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (159)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (160)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (161)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (162)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (163)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (164)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (165)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (166)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (167)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (168)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (169)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (170)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (171)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (172)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (173)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (174)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (175)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (176)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (177)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (178)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (179)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (180)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (181)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (182)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (183)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (184)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (185)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (186)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (187)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (188)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (189)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (190)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (191)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (192)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (193)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (194)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (195)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (196)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (197)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (198)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (199)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (200)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (201)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (202)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (203)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (204)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (205)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (206)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (207)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (208)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (209)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (210)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (211)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (212)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (213)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (214)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (215)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (216)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (217)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (218)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (219)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (220)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (221)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (222)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (223)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (224)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (225)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (226)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (227)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (228)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (229)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (230)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (231)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (232)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (233)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (234)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (235)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (236)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (237)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (238)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (239)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (240)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (241)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (242)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (243)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (244)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (245)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (246)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (247)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (248)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (249)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (250)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (251)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (252)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (253)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (254)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (255)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (256)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (257)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (258)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (259)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (260)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (261)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (262)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (263)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (264)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (265)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (266)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (267)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (268)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (269)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (270)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (271)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (272)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (273)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (274)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (275)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (276)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (277)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (278)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (279)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (280)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (281)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (282)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (283)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (284)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (285)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (286)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (287)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (288)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (289)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (290)") as AudioClip,
            Resources.Load("baby_shark/baby_shark (291)") as AudioClip,
        };
        // Both components are cached once here, and FixedUpdate and the collision handler expect
        // them on this same GameObject.
        anim = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
    }

    /// <summary>
    /// Runs once per physics step. While alive it checks the countdown, drains it, steers and sets
    /// facing. The dead branch is a separate if, so it also runs on the very step where death is
    /// detected.
    /// </summary>
    void FixedUpdate()
    {
        if (!isDead)
        {
            // This test comes before the step's drain, so death registers on the step after the
            // bar empties. Exact equality works because fillAmount is clamped at 0 and lands on
            // it.
            if (cooldown.fillAmount == 0)
            {
                isDead = true;
            }

            if (coolingDown == true)
            {
                // Inside FixedUpdate, Time.deltaTime is the fixed step, so the bar drops
                // 1/waitTime per second. For example, waitTime 10 and a 0.02 s step remove 0.002
                // per step, emptying a full bar in 500 steps, or 10 seconds.
                cooldown.fillAmount -= 1.0f / waitTime * Time.deltaTime;
            }

             direction = jsMovement.InputDirection;

            // Velocity is set directly rather than built up, and only for nonzero input: direction
            // (0.6, 0.8) with speed 10 gives a velocity of (6, 8). With no input the previous
            // velocity is left untouched, so the body keeps whatever motion physics leaves it.
            if (direction.magnitude != 0)
            {
                GetComponent<Rigidbody2D>().velocity = new Vector3(direction.x, direction.y, 0) * speed;
            }

            // Facing changes only on a clear horizontal sign and never mid-bite. Input with x
            // equal to 0, such as straight up or down, keeps the last facing.
            if (direction.x < 0 && !isEat)
            {
                isRight = false;
            }
            else if (direction.x > 0 && !isEat)
            {
                isRight = true;
            }

            rb.AddForce(movement * speed);

            // This refresh comes after the facing test, so the eat lock above lags one step behind
            // the animator.
            if (anim.GetCurrentAnimatorStateInfo(0).IsName("eat"))
            {
                isEat = true;
            }
            else
            {
                isEat = false;
            }

            // isRight true leaves the sprite unflipped, and false mirrors it horizontally.
            if (isRight == true)
            {
                gameObject.transform.GetComponent<SpriteRenderer>().flipX = false;

            }
            else
            {
                gameObject.transform.GetComponent<SpriteRenderer>().flipX = true;
            }

        }

        // Runs on every remaining physics step until the object is destroyed, so the animator
        // state and the destroy request are issued again on each of those steps.
        if (isDead)
        {
            // isDiedPlayed stops the death sound from being restarted on each of those steps, since
            // a one-shot does not set isPlaying. The isPlaying guard waits for any song clip still
            // playing to finish first.
            if (!isDiedPlayed && !GetComponent<AudioSource>().isPlaying)
            {
                GetComponent<AudioSource>().PlayOneShot(died);
                isDiedPlayed = true;
            }

            // Sets the animator's integer parameter state to 2. No other value of that parameter
            // is set in this class.
            anim.SetInteger("state", 2);           
            // The half-second delay lets the death animation and clip begin before the object and
            // its AudioSource are removed. The removal then triggers OnDestroy.
            Destroy(gameObject, 0.5f);
        }

    }

    /// <summary>
    /// Unity calls this whenever the object is destroyed, including when the scene unloads, not
    /// only after death. So the counter drops for every removal.
    /// </summary>
    void OnDestroy()
    {

        // Decrements the persistent Shark counter but never takes it below zero. GetInt returns 0
        // for a missing key, so nothing is written in that case.
        if (PlayerPrefs.GetInt("Shark") > 0)
        {
            PlayerPrefs.SetInt("Shark", PlayerPrefs.GetInt("Shark") - 1);
        }
    }

    /// <summary>
    /// Handles catches. A dead object ignores every collision, so nothing that touches it during
    /// the final half second counts.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (!isDead)
        {
            // Only objects whose tag is exactly Enemy are eaten; any other collision has no
            // effect.
            if (collision.gameObject.tag == "Enemy")
            {
                // The enemy is removed at once, before the sound, counting and refill steps.
                Destroy(collision.gameObject);
                Debug.Log("eat");
                // Entering the eat state is what sets isEat on the next physics step and freezes
                // the facing.
                anim.Play("eat");
                // CurrentClip lives in PlayerPrefs, so the song sequence continues across
                // instances and sessions. The wrap test runs before indexing: a stored 291 against
                // the 291-clip array resets to 0, which plays baby_shark (1).
                if (PlayerPrefs.GetInt("CurrentClip") >= baby_shark.Length)
                {
                    PlayerPrefs.SetInt("CurrentClip", 0);
                }
                // Reads the stored index again after the possible reset, so the value used is at
                // most 290.
                GetComponent<AudioSource>().clip = baby_shark[PlayerPrefs.GetInt("CurrentClip")];
                GetComponent<AudioSource>().Play();
                // Stores the index after the one just played. After index 290 this writes 291,
                // which the wrap test turns back into 0 on the next catch.
                PlayerPrefs.SetInt("CurrentClip", PlayerPrefs.GetInt("CurrentClip") + 1);

                eat++;

                // Each catch adds 2/waitTime to the bar, which is 0.2 with waitTime 10, or two
                // seconds of drain. Unity clamps the result at 1, so a catch on a nearly full bar
                // keeps only part of the refund.
                cooldown.fillAmount += 2.0f / waitTime;


                // Growth fires when the new count is 20, 40 and so on up to 200, so at most ten
                // times. After that, catches still refill the bar and play songs but never grow
                // the sprite.
                if (eat % 20 == 0 && eat <= 200)
                {
                    // Assigning grow and calling Play on the same source replaces the song clip
                    // started a few lines above.
                    GetComponent<AudioSource>().clip = grow;
                    GetComponent<AudioSource>().Play();
                    // Adds 2 to x and y and sets z to 1. A 1x1 scale becomes 3x3 after the first
                    // growth and 21x21 after all ten.
                    transform.localScale = new Vector3(transform.localScale.x + 2, transform.localScale.y + 2, 1);
                    // Speed is the multiplier in FixedUpdate's velocity, so each growth lowers top
                    // speed by 4, and all ten growths lower it by 40.
                    speed = speed - 4;
                }
            }
        }
    }
}
