/*
 * Runs a joystick-steered player creature with a life bar that drains over time, and lets it eat
 * enemies it bumps into. Start loads the eating sound clips and caches components. Each physics
 * step, FixedUpdate turns the joystick direction into velocity, faces the sprite left or right,
 * and kills the creature once the bar's fill reaches zero. Each collision with an "Enemy" removes
 * that enemy, refills the bar, plays the next clip in a sequence that persists in PlayerPrefs, and
 * at every twentieth meal grows the creature and slows it. A persisted "Shark" counter is lowered
 * when the object is destroyed.
 */
using UnityEngine;

/// <summary>
/// Expects an Animator, Rigidbody2D, SpriteRenderer and AudioSource on the same GameObject, and
/// jsMovement and cooldown set in the Inspector; FixedUpdate reads both references on every step,
/// so a missing one throws a NullReferenceException.
/// </summary>
public class mymove2 : MonoBehaviour {
    /// <summary>
    /// Scales the joystick direction into velocity. Each growth step in OnCollisionEnter2D lowers
    /// it by 4, so ten growth steps take 40 off in total.
    /// </summary>
    public float speed;
    /// <summary>
    /// Number of enemies this instance has eaten. It is public, so it can start above zero from the
    /// Inspector, which shifts when the multiples of 20 that trigger growth are reached.
    /// </summary>
    public int eat;
    /// <summary>
    /// Any clips assigned in the Inspector are discarded, because Start always replaces this with a
    /// fresh array of 291 loaded clips. Its Length sets where the persisted clip index wraps back
    /// to 0.
    /// </summary>
    public AudioClip[] baby_shark;
    /// <summary>
    /// Played when a meal lands on a growth step; it replaces the eat clip that was started a
    /// moment earlier in the same call.
    /// </summary>
    public AudioClip grow;
    public AudioClip died;
    /// <summary>
    /// Only its InputDirection is read, once per physics step, and only x and y of that are used.
    /// </summary>
    public VJHandler jsMovement;
    /// <summary>
    /// Its fillAmount serves as remaining life: FixedUpdate drains it while coolingDown is set and
    /// declares death at exactly 0, and each meal adds 2 / waitTime.
    /// </summary>
    public UnityEngine.UI.Image cooldown;
    /// <summary>
    /// Nothing in this class sets this flag, so the bar drains only if the Inspector or other code
    /// turns it on; while it is false, the creature cannot run out of time.
    /// </summary>
    public bool coolingDown = false;
    private Rigidbody2D rb;
    private Animator anim;
    /// <summary>
    /// True when animator layer 0 was in the "eat2" state at the last sample, which is taken after
    /// the facing check, so facing decisions use the previous step's value.
    /// </summary>
    private bool isEat;
    /// <summary>
    /// One-way: nothing in this class clears it, and once set, movement, draining and collisions
    /// all stop being processed.
    /// </summary>
    private bool isDead;
    private bool isDiedPlayed;
    private Vector3 direction;
    private Vector3 movement;
    /// <summary>
    /// Seconds for a full bar to drain. With 10, the bar loses 0.1 per second and each meal adds
    /// 0.2, which is worth two seconds of life.
    /// </summary>
    public float waitTime = 10f;
    /// <summary>
    /// Starts true, which leaves flipX off; the sprite art is therefore treated as facing right by
    /// default.
    /// </summary>
    private bool isRight =true;

    void Start () {
        // Each path is loaded by name from a Resources folder. A clip that is missing or is not an
        // AudioClip leaves a null entry, and the `as` cast keeps that null. Entry 0 holds "(1)",
        // so array index n plays file n+1.
        baby_shark = new AudioClip[]{ Resources.Load("baby_shark/baby_shark (1)") as AudioClip,
                        Resources.Load("baby_shark/baby_shark (2)")  as AudioClip,
                        Resources.Load("baby_shark/baby_shark (3)")  as AudioClip,
                        Resources.Load("baby_shark/baby_shark (4)")  as AudioClip,
                        Resources.Load("baby_shark/baby_shark (5)")  as AudioClip,
                        Resources.Load("baby_shark/baby_shark (6)")  as AudioClip,
                        Resources.Load("baby_shark/baby_shark (7)")  as AudioClip,
                        Resources.Load("baby_shark/baby_shark (8)")  as AudioClip,
                        Resources.Load("baby_shark/baby_shark (9)")  as AudioClip,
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
                        Resources.Load("baby_shark/baby_shark (291)") as AudioClip };



        // Cached here because FixedUpdate and OnCollisionEnter2D both use anim, and neither checks
        // it for null.
        anim = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();

    }
    /// <summary>
    /// Works in two phases: while alive it moves, drains and faces the creature; once isDead is
    /// set, only the death block below runs on later steps.
    /// </summary>
    void FixedUpdate () {
        if( !isDead ) {
            // Image.fillAmount is clamped to 0..1, so repeated subtraction lands on exactly 0
            // rather than going negative. The check runs before this step's drain, so death is
            // noticed one physics step after the bar empties.
            if( cooldown.fillAmount == 0 ) {
                isDead = true;
            }
            if( coolingDown ) {
                // Time.deltaTime inside FixedUpdate is the fixed step. With a 0.02 s step and
                // waitTime 10, each step takes 0.002, and a full bar empties in 500 steps.
                cooldown.fillAmount -= 1 / waitTime * Time.deltaTime;
            }
            direction = jsMovement.InputDirection;
            // When the stick is released, velocity is not reset, so the body keeps whatever
            // velocity physics leaves it with; only non-zero input overwrites it.
            if( direction.magnitude != 0 ) {
                // Sets velocity outright instead of adding force, so the response is immediate and
                // does not depend on mass. For example, with direction (0.5, -1) and speed 10,
                // velocity becomes (5, -10).
                GetComponent<Rigidbody2D>().velocity = new Vector3( direction.x,direction.y,0f ) * speed;
            }
            // Facing changes only when not eating, so the sprite does not flip in the middle of
            // the "eat2" animation. A direction.x of exactly 0 keeps the current facing.
            if( direction.x < 0 && !isEat ) {
                isRight = false;
            } else if( direction.x > 0 && !isEat ) {
                isRight = true;
            }
            rb.AddForce( movement * speed );
            // Samples layer 0 after the facing check above, so a state change made by anim.Play in
            // a collision takes effect on facing only from the following step.
            if( anim.GetCurrentAnimatorStateInfo( 0 ).IsName( "eat2" ) ) {
                isEat = true;
            } else {
                isEat = false;
            }
            // flipX is written on every step, even when nothing changed, so this script overrides
            // any other code that sets flipX on this renderer.
            if( isRight ) {
                transform.GetComponent<SpriteRenderer>().flipX = false;
            } else {
                transform.GetComponent<SpriteRenderer>().flipX = true;
            }
        }
        // This block runs on every physics step after death until the object is removed. The died
        // sound plays once, since a one-shot does not set isPlaying. Animator "state" 2 must map to
        // the death animation.
        if( isDead ) {
            // isPlaying also covers an eat or grow clip started by a recent meal, so the death
            // sound waits until that clip has finished.
            if( !isDiedPlayed && !GetComponent<AudioSource>().isPlaying ) {
                GetComponent<AudioSource>().PlayOneShot( died );
                isDiedPlayed = true;
            }
            // Written on every step after death, so the animator keeps being driven toward the
            // death state rather than being set only once.
            anim.SetInteger( "state",2 );
            Destroy( gameObject,0.5f );
        }
    }
    /// <summary>
    /// Lowers the persisted "Shark" count by one, but never below 0. OnDestroy also runs when the
    /// scene unloads, so the count drops then too, not only when the delayed Destroy above fires.
    /// </summary>
    void OnDestroy() {
        if( PlayerPrefs.GetInt( "Shark" ) > 0) {
            PlayerPrefs.SetInt( "Shark",PlayerPrefs.GetInt( "Shark" ) - 1 );
        }
    }
    /// <summary>
    /// Called by physics for solid (non-trigger) contacts. Only objects tagged exactly "Enemy"
    /// count as food, and a dead creature ignores every contact.
    /// </summary>
    void OnCollisionEnter2D( Collision2D collision ) {
        if( !isDead ) {
            if( collision.gameObject.tag == "Enemy" ) {
                // The enemy is destroyed at the end of the frame, so later code in this call can
                // still read the collision without problems.
                Destroy( collision.gameObject );
                Debug.Log( "eat2" );
                // Starting "eat2" here is what FixedUpdate later detects as isEat, which freezes
                // facing until the animator leaves that state.
                anim.Play( "eat2" );
                // Wraps the persisted index before using it, so a stored value of 291 or more
                // plays entry 0. For example, a stored 291 becomes 0, plays file "(1)" and stores
                // 1. The index is shared through PlayerPrefs, so it carries across instances and
                // game sessions.
                if( PlayerPrefs.GetInt( "CurrentClip" ) >= baby_shark.Length ) {
                    PlayerPrefs.SetInt( "CurrentClip",0 );
                }
                // Play restarts the AudioSource with the new clip, so a clip still sounding from
                // an earlier meal is cut off.
                GetComponent<AudioSource>().clip = baby_shark[PlayerPrefs.GetInt( "CurrentClip" )];
                GetComponent<AudioSource>().Play();
                // Moves the stored index forward once per meal; it can reach 291 here, and the
                // next meal's check wraps it back to 0.
                PlayerPrefs.SetInt( "CurrentClip",PlayerPrefs.GetInt( "CurrentClip" ) + 1 );
                eat++;
                // With waitTime 10, this adds 0.2. A bar at 0.9 clamps to 1, so any refill above
                // full is lost.
                cooldown.fillAmount += 2 / waitTime;
                // Fires at meals 20, 40 and so on through 200, ten times in all. Later multiples
                // such as 220 are excluded, so size and speed stop changing after the tenth step.
                if( eat % 20 == 0 && eat <= 200 ) {
                    // Replaces the eat clip started just above in this same call, so on a growth
                    // meal only the grow sound is heard.
                    GetComponent<AudioSource>().clip = grow;
                    GetComponent<AudioSource>().Play();
                    // Adds 2 to x and y each time, so a creature starting at scale 1 reaches 21
                    // after ten steps. z is always reset to 1.
                    transform.localScale = new Vector3( transform.localScale.x + 2f,transform.localScale.y + 2f,1f );
                    speed -= 4f;
                }
            }
        }
    }
}
