/*
 * Picks a target point P from the player's current guide step and map, then each late frame places
 * this object 1.5 units from the player horizontally toward P, 0.2 units up, and turns it to face
 * P. Start reads the step once into m from the first archive entry of
 * UiManager._Instance.playerdata and looks up the x and z of the target by MapId; a step and map
 * pair with no target ends with the object destroyed. LateUpdate relies on P and m, so Start must
 * have run first, and it removes the object once it comes within a set distance of P. The two
 * methods share state only through P, m and the UiManager singleton.
 */
using UnityEngine;

/// <summary>
/// Has no inspector-set fields. Every input is read at run time from UiManager._Instance: the guide
/// step and MapId in Start, and the player's transform in every LateUpdate.
/// </summary>
public class PlayerJT : MonoBehaviour
{
    /// <summary>
    /// Target in world space. It stays Vector3.zero unless Start assigns it. The x and z come from
    /// the tables in Start; y is this object's own height at the moment Start ran, not the player's
    /// height.
    /// </summary>
    private Vector3 P;
    /// <summary>
    /// Guide step copied once in Start. LateUpdate reads this cached value every frame, so a later
    /// change to GuideId in the player data does not reach an object that already exists.
    /// </summary>
    int m;
    /// <summary>
    /// The outer chain tests the step and the inner chain tests MapId. Every test is a plain
    /// equality, so the first match is the only match and the order of branches does not change the
    /// result. A step that is not listed reaches the final else and destroys the arrow. A MapId
    /// that is not listed under a step, or whose branch is empty, leaves P unassigned, and the
    /// arrow is destroyed at the end.
    /// </summary>
    void Start()
    {
        // Only entry 0 of AcctonArchive is read. A null UiManager._Instance or playerdata throws a
        // NullReferenceException here, before any branch runs. MapId is read through the singleton
        // at the same moment, so both values are a snapshot taken when this object first starts.
        m = UiManager._Instance.playerdata.AcctonArchive[0].GuideId;
        // The outer tests compare the cached m, so GuideId is read only once. MapId, by contrast,
        // is read again through the singleton in every inner test until one matches.
        if (m == 4)
        {
            // The step 4 targets for MapIds 301, 302, 303, 304, 305, 310, 201 and 200 form a table
            // that most other steps repeat. As x, z they are (11, 11), (39, 58), (33, 6), (54,
            // 10), (10, 54), (12, 38), (48, 31) and (31, 21). The step blocks below are described
            // by how they depart from this table.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                // Each target takes its y from transform.position.y rather than a constant, so P
                // sits at this object's starting height. Because LateUpdate measures distance in
                // 3D, that height matters. For example, an object starting at y = 1 with step 4 on
                // MapId 301 gets P = (11, 1, 11). Steps 6, 16, 40, 52 and 66 destroy the object on
                // this map. Steps 9, 55, 13 and 58 use (39, 6), steps 71, 77, 74, 75, 76 and 79
                // use (33, 58), and step 114 uses (40, 45).
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                // MapId 302 keeps (39, 58) under most steps. The exceptions are steps 58, 192 and
                // 195, which use (54, 10); step 13, which uses (25, 11); and steps 9, 55 and 62,
                // which destroy the object.
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                // MapId 303 keeps (33, 6) under every step except these: 71 and 77 destroy the
                // object, 75 and 76 use (10, 53), 74 uses (26.5, 47) and 79 uses (30, 23).
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                // MapId 304 keeps (54, 10) under every step except 75, which destroys the object,
                // and 76, which uses (24, 40).
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                // MapId 305 keeps (10, 54) under every step except 192, which destroys the object,
                // and 195, which targets (56, 31).
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                // MapId 310 keeps (12, 38) under every step except 142, 192 and 195, which all
                // target (55, 27).
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                // MapId 100 is the map whose target changes most between steps. The point (37, 45)
                // appears only under step 4. Steps 20, 44, 80 and 36 destroy the object on this
                // map.
                P = new Vector3(37, transform.position.y, 45);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                // MapId 201 keeps (48, 31) under many steps. Step 31 uses (40, 38.5), step 32 uses
                // (48, 25) and step 30 uses (44, 34.3), while step 29 destroys the object. Steps
                // 33, 35, 58, 92, 34, 49, 50, 93, 62, 71, 77, 74, 75, 76 and 79 use (39, 21).
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                // MapId 200 keeps (31, 21) under many steps. Steps 31, 32, 29 and 30 use (21, 37),
                // steps 33 and 35 use (9, 22), step 34 uses (25.5, 15) and step 49 uses (21, 15).
                // Steps 50, 93, 62, 71, 77, 74, 75, 76 and 79 use (28.5, 17), and step 92 destroys
                // the object.
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 5 || m == 21 || m == 51)
        {
            // Three step values share this block. It matches step 4 map for map except on MapId
            // 100, where the target is (34, 39) instead of (37, 45). For example, GuideId 21 on
            // MapId 100 gives P = (34, y, 39).
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                // This is the only point in this block that differs from the step 4 block.
                P = new Vector3(34, transform.position.y, 39);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 22)
        {
            // Step 22 differs from step 4 only on MapId 100, where it uses x 33, z 47.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(33, transform.position.y, 47);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 25)
        {
            // Step 25 matches step 4 except on MapId 100, which targets (22, 48).
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(22, transform.position.y, 48);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 28)
        {
            // Step 28 targets (9, 46) on MapId 100, a point it shares with steps 29, 30 and 34.
            // The other maps follow the common table.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(9, transform.position.y, 46);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 6 || m == 16 || m == 40 || m == 52 || m == 66)
        {
            // This block destroys the object outright on MapId 301 instead of setting a target. On
            // MapId 100 it targets (53, 53), the point that steps 9, 55, 13, 58 and 114 also use
            // on that map.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                // Unity carries out Destroy after the current update loop rather than on this
                // call, so Start keeps running. P is still zero afterwards, so the zero test after
                // the chain requests destruction of the same object again.
                Destroy(gameObject);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(53, transform.position.y, 53);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 9 || m == 55)
        {
            // Steps 9 and 55 move the MapId 301 target to (39, 6) and destroy the object on MapId
            // 302. Every other listed map follows the common table, with MapId 100 at (53, 53).
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(39, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                // Same as the MapId 301 branch under steps 6, 16, 40, 52 and 66: P remains zero,
                // so the final zero test in Start also fires.
                Destroy(gameObject);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(53, transform.position.y, 53);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 13)
        {
            // Step 13 keeps (39, 6) on MapId 301, like steps 9 and 55, but gives MapId 302 a real
            // target, (25, 11), which no other step uses.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(39, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(25, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(53, transform.position.y, 53);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 20 || m == 44 || m == 80)
        {
            // These three steps follow the common table on every map that has a target but destroy
            // the object on MapId 100.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                // With P left at zero the final test in Start fires anyway, so this has the same
                // result as an empty branch: the object is removed.
                Destroy(gameObject);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 31)
        {
            // Step 31 changes three maps from the common table: MapId 100 to (16, 32), MapId 201
            // to (40, 38.5) and MapId 200 to (21, 37).
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(16, transform.position.y, 32);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                // The f suffix is needed because Vector3's constructor takes float arguments.
                // Integer literals convert to float implicitly, but a plain 38.5 is a double and
                // does not, so it would not compile.
                P = new Vector3(40, transform.position.y, 38.5f);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(21, transform.position.y, 37);
            }
        }
        else if (m == 32)
        {
            // Step 32 equals step 31 on every map except MapId 201, which targets (48, 25).
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(16, transform.position.y, 32);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 25);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(21, transform.position.y, 37);
            }
        }
        else if (m == 36)
        {
            // Step 36 has the same targets as steps 20, 44 and 80: the common table, with the
            // object destroyed on MapId 100.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                Destroy(gameObject);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 33 || m == 35)
        {
            // Steps 33 and 35 use (16, 32) on MapId 100, (39, 21) on MapId 201 and (9, 22) on
            // MapId 200. No other step uses the MapId 200 point.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(16, transform.position.y, 32);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(39, transform.position.y, 21);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(9, transform.position.y, 22);
            }
        }
        else if (m == 58)
        {
            // Step 58 is the first block that lists MapId 308, and it destroys the object there.
            // MapId 301 targets (39, 6), and MapId 302 targets (54, 10), the same x, z as MapId
            // 304.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(39, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 308)
            {
                // Step 58 is the only step that destroys the object on MapId 308. Steps 29, 30, 92
                // and 34 target (54, 10) there, and steps 62, 71, 77, 74, 75, 76 and 79 target (8,
                // 30). Steps that do not list 308 at all leave P zero.
                Destroy(gameObject);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(53, transform.position.y, 53);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(39, transform.position.y, 21);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 29)
        {
            // Step 29 gives MapId 308 the target (54, 10), uses (9, 46) on MapId 100 and (21, 37)
            // on MapId 200, and destroys the object on MapId 201.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 308)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(9, transform.position.y, 46);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                // Step 29 is the only step that removes the object on MapId 201. Step 30, the next
                // block, has the same targets on every other map.
                Destroy(gameObject);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(21, transform.position.y, 37);
            }
        }
        else if (m == 30)
        {
            // Step 30 matches step 29 on every map except MapId 201, which here gets (44, 34.3)
            // instead of destroying the object.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 308)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(9, transform.position.y, 46);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                // The 34.3f literal needs its suffix for the same reason as 38.5f under step 31:
                // the constructor takes floats.
                P = new Vector3(44, transform.position.y, 34.3f);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(21, transform.position.y, 37);
            }
        }
        else if (m == 92)
        {
            // Step 92 uses (54, 10) on MapId 308, (16, 32) on MapId 100 and (39, 21) on MapId 201,
            // and it destroys the object on MapId 200.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 308)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(16, transform.position.y, 32);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(39, transform.position.y, 21);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                // Step 92 is the only step that removes the object on MapId 200.
                Destroy(gameObject);
            }
        }
        else if (m == 34)
        {
            // Step 34 matches step 30 except on two maps: MapId 201 uses (39, 21) and MapId 200
            // uses (25.5, 15).
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 308)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(9, transform.position.y, 46);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(39, transform.position.y, 21);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(25.5f, transform.position.y, 15);
            }
        }
        else if (m == 49)
        {
            // Step 49 does not list MapId 308, so on that map no branch matches, P stays zero and
            // the check after the chain removes the object. Its MapId 200 target, (21, 15), is
            // used by no other step.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(16, transform.position.y, 32);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(39, transform.position.y, 21);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(21, transform.position.y, 15);
            }
        }
        else if (m == 50 || m == 93)
        {
            // Steps 50 and 93 match step 49 except on MapId 200, which targets (28.5, 17). That
            // point is shared by steps 62, 71, 77, 74, 75, 76 and 79.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(16, transform.position.y, 32);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(39, transform.position.y, 21);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(28.5f, transform.position.y, 17);
            }
        }
        else if (m == 62)
        {
            // Step 62 destroys the object on MapId 302 and lists MapId 308 with target (8, 30).
            // Steps 71, 74, 75, 76, 77 and 79 in the blocks below use the same point on that map.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                // Like steps 9 and 55, step 62 removes the object on MapId 302. Its other targets
                // match steps 50 and 93, plus the MapId 308 entry.
                Destroy(gameObject);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 308)
            {
                P = new Vector3(8, transform.position.y, 30);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(16, transform.position.y, 32);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(39, transform.position.y, 21);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(28.5f, transform.position.y, 17);
            }
        }
        else if (m == 71 || m == 77)
        {
            // Steps 71 and 77 move MapId 301 to (33, 58) and destroy the object on MapId 303.
            // Their other maps match step 62, except that MapId 302 keeps (39, 58).
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(33, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                Destroy(gameObject);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 308)
            {
                P = new Vector3(8, transform.position.y, 30);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(16, transform.position.y, 32);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(39, transform.position.y, 21);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(28.5f, transform.position.y, 17);
            }
        }
        else if (m == 75)
        {
            // Step 75 keeps (33, 58) on MapId 301, targets (10, 53) on MapId 303 and destroys the
            // object on MapId 304.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(33, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(10, transform.position.y, 53);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                // Step 75 is the only step that removes the object on MapId 304.
                Destroy(gameObject);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 308)
            {
                P = new Vector3(8, transform.position.y, 30);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(16, transform.position.y, 32);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(39, transform.position.y, 21);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(28.5f, transform.position.y, 17);
            }
        }
        else if (m == 76)
        {
            // Step 76 differs from step 75 only on MapId 304, which gets (24, 40) instead of
            // destroying the object.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(33, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(10, transform.position.y, 53);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(24, transform.position.y, 40);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 308)
            {
                P = new Vector3(8, transform.position.y, 30);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(16, transform.position.y, 32);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(39, transform.position.y, 21);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(28.5f, transform.position.y, 17);
            }
        }
        else if (m == 74)
        {
            // Step 74 targets (26.5, 47) on MapId 303 and uses the common (54, 10) again on MapId
            // 304. The rest matches step 76.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(33, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(26.5f, transform.position.y, 47);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 308)
            {
                P = new Vector3(8, transform.position.y, 30);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(16, transform.position.y, 32);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(39, transform.position.y, 21);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(28.5f, transform.position.y, 17);
            }
        }
        else if (m == 79)
        {
            // Step 79 is step 74 with MapId 303 moved to (30, 23).
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(33, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(30, transform.position.y, 23);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 308)
            {
                P = new Vector3(8, transform.position.y, 30);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(16, transform.position.y, 32);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(39, transform.position.y, 21);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(28.5f, transform.position.y, 17);
            }
        }
        else if (m == 114)
        {
            // Step 114 follows the common table except on MapId 301, which targets (40, 45), and
            // MapId 100, which uses (53, 53). It does not list MapId 308, so on that map P stays
            // zero.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(40, transform.position.y, 45);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(53, transform.position.y, 53);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 131 || m == 140)
        {
            // Steps 131 and 140 use (49, 12) on MapId 100 and the common table on every other
            // listed map.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(12, transform.position.y, 38);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(49, transform.position.y, 12);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 142)
        {
            // Step 142 is the same as steps 131 and 140 except that MapId 310 moves to (55, 27).
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(39, transform.position.y, 58);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(10, transform.position.y, 54);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(55, transform.position.y, 27);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(49, transform.position.y, 12);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 192)
        {
            // Steps 192 and 195 are the only blocks that list MapId 306, at (7, 33), and the only
            // ones that give MapId 307 a target, (8, 44). Step 192 uses (54, 10) on MapId 302 and
            // (55, 27) on MapId 310, and it destroys the object on MapId 305.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                Destroy(gameObject);
            }
            else if (UiManager._Instance.playerdata.MapId == 306)
            {
                P = new Vector3(7, transform.position.y, 33);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {
                P = new Vector3(8, transform.position.y, 44);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(55, transform.position.y, 27);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(49, transform.position.y, 12);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else if (m == 195)
        {
            // Step 195 equals step 192 except on MapId 305, which targets (56, 31) instead of
            // destroying the object.
            if (UiManager._Instance.playerdata.MapId == 301)
            {
                P = new Vector3(11, transform.position.y, 11);
            }
            else if (UiManager._Instance.playerdata.MapId == 302)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 303)
            {
                P = new Vector3(33, transform.position.y, 6);
            }
            else if (UiManager._Instance.playerdata.MapId == 304)
            {
                P = new Vector3(54, transform.position.y, 10);
            }
            else if (UiManager._Instance.playerdata.MapId == 305)
            {
                P = new Vector3(56, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 306)
            {
                P = new Vector3(7, transform.position.y, 33);
            }
            else if (UiManager._Instance.playerdata.MapId == 307)
            {
                P = new Vector3(8, transform.position.y, 44);
            }
            else if (UiManager._Instance.playerdata.MapId == 310)
            {
                P = new Vector3(55, transform.position.y, 27);
            }
            else if (UiManager._Instance.playerdata.MapId == 311)
            {

            }
            else if (UiManager._Instance.playerdata.MapId == 100)
            {
                P = new Vector3(49, transform.position.y, 12);
            }
            else if (UiManager._Instance.playerdata.MapId == 201)
            {
                P = new Vector3(48, transform.position.y, 31);
            }
            else if (UiManager._Instance.playerdata.MapId == 200)
            {
                P = new Vector3(31, transform.position.y, 21);
            }
        }
        else
        {
            // This branch leaves P at zero as well, so the test after the chain requests
            // destruction a second time.
            Destroy(gameObject);
        }
        // No target on this map for the step: the arrow would point at the world origin.
        if (P == Vector3.zero)
        {
            // Unity's Vector3 == compares within a small tolerance rather than by exact float
            // equality. Every assigned target has an x of at least 7, so only a P that was never
            // assigned reaches this call.
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Vertical lift added after the horizontal offset, which makes the object sit 0.2 units above
    /// the player's height. As a private field without SerializeField it is not shown in the
    /// inspector.
    /// </summary>
    Vector3 deviation = new Vector3(0, 0.2f, 0);

    /// <summary>
    /// Runs after all Update calls of the frame, so any player movement done in Update this frame
    /// is already in the position read here. It uses P and m from Start and reads
    /// UiManager._Instance.player on every call.
    /// </summary>
    private void LateUpdate()
    {
        // Replacing the player's y with P.y makes this vector purely horizontal: its y is zero, so
        // height differences never tilt the offset. Example: P = (11, 0, 11) and the player at
        // (11, 3, 14) give (0, 0, -3).
        Vector3 OffsetDirection = P - new Vector3(UiManager._Instance.player.transform.position.x, P.y, UiManager._Instance.player.transform.position.z);
        // The vector is scaled to length 1.5 whatever the distance, so (0, 0, -3) becomes (0, 0,
        // -1.5). When the player stands exactly over P's x and z, the vector has zero length;
        // Unity's normalized then returns the zero vector, and the object sits directly above the
        // player.
        OffsetDirection = OffsetDirection.normalized * 1.5f;
        // Continuing the example: (11, 3, 14) + (0, 0, -1.5) + (0, 0.2, 0) = (11, 3.2, 12.5). The
        // object follows the player's height, while P keeps the height captured in Start.
        transform.position = UiManager._Instance.player.transform.position + OffsetDirection + deviation;
        // LookAt points the forward axis at P in 3D, so the object pitches up or down when P is
        // higher or lower. In the example it looks from y 3.2 down toward y 0.
        transform.LookAt(P);

        // The distance is measured from this object, not from the player, and it includes height.
        // The object sits 1.5 units ahead, so its horizontal gap to P is the absolute value of d
        // minus 1.5, where d is the player's horizontal distance. With P = (11, 0, 11): a player
        // at (11, 0, 12.8) puts the object at (11, 0.2, 11.3), 0.36 away, and it is destroyed. A
        // player at (11, 0, 13) gives 0.54, and it is kept. A height gap of 0.5 or more never
        // passes.
        if (Vector3.Distance(transform.position, P) < 0.5f)
        {
            Destroy(gameObject);
            // Returning skips the remaining checks in a frame where destruction has already been
            // requested.
            return;
        }
        if (m == 8 || m == 26)
        {
            if (Vector3.Distance(transform.position, P) < 3f)
            {
                Destroy(gameObject);
                return;
            }
        }
        if (m == 73 || m == 141)
        {
            if (Vector3.Distance(transform.position, P) < 2f)
            {
                Destroy(gameObject);
                return;
            }
        }
    }
}
