/*
 * Drives a saw that bobs vertically between about -3.63 and 1.89 until a cooldown elapses. It then
 * moves to the first player's height, spins up its TweenRotation, lunges sideways toward x ±2.4,
 * and slides back to startPos.x before bobbing again with a new cooldown. The flags
 * letsFindPlayer, isHitStart and isLunging pick the phase in each Update, and coroutines flip them
 * after delays. Touching the player or a boom drops the saw straight into the return phase.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EnemySaw : MonoBehaviour
{
 
    public Vector3 startPos;
    public GameObject player;
    public Vector3 targetY;
    public Vector3 targetX;
    float spinUp = 0.1f;
    public TweenRotation saw;
    bool isLunging = false;
    float hitTime = 1f;
    float timer = 0;
    bool isHitStart = true;
    bool letsFindPlayer = false;
    bool isGoUp = false;
    float UpDownTimer = 0;
    int UpDownCD=10;
    void OnEnable()
    {
        resets();
        // With no players, player stays null, and Update calls OnEnable again every frame until a
        // player appears.
        if (playerList._me.players.Count > 0)
        {
            try
            {
                player = playerList._me.players[0];
                targetY = new Vector3(transform.position.x, player.transform.position.y, transform.position.z);
                // startPos.x / |startPos.x| is the sign of the start side, so a saw starting at x
                // = -3 aims at -2.46.
                targetX = new Vector3(2.46f * (startPos.x / Mathf.Abs(startPos.x)), player.transform.position.y, transform.position.z);
            }
            catch {
              
            }
        }

    }
    void Start()
    {
    }

    void resets() {
        spinUp = 0.1f;
        isLunging = false;
        transform.position = startPos;
        timer = 0;
    }
    void Update()
    {
        if (player == null)
        {
            OnEnable();
            return;
        }
        // While the player is inactive, the saw climbs 0.1 units per frame and skips all phase
        // logic.
        if (!player.active) {
            transform.Translate(Vector3.up * 0.1f);
            return;
        }
       if (letsFindPlayer )
        {
            
            findPlayer();
        }
       else{
            if (isGoUp)
            {
                // Direction flips above 1.89 when rising and below -3.63 when falling. Movement is
                // 0.05 units per frame either way.
                if (transform.position.y>1.89f)
                {
                    isGoUp = false;
                }
            }
            else
            {
                if (transform.position.y < -3.63f)
                {
                    isGoUp = true;
                }
            }
            if (isGoUp)
            {
                transform.Translate(Vector3.up * 0.05f);
            }
            else
            {
                transform.Translate(Vector3.up * -0.05f);
            }
            // A coroutine starts on every bobbing frame, and each adds one frame's deltaTime, so
            // hunting begins once the total passes UpDownCD seconds.
            StartCoroutine(SetletFind());
        }
    }
    IEnumerator SetAtY(bool isAt)
    {
        yield return new WaitForSeconds(1);

        targetX = new Vector3(2.4f * (startPos.x / Mathf.Abs(startPos.x)), transform.position.y, transform.position.z);
        isLunging = isAt;

    }

    IEnumerator SetletFind() {
        UpDownTimer += Time.deltaTime;
        yield return new WaitUntil(() => UpDownTimer >UpDownCD);
        isHitStart = true;
        letsFindPlayer = true;
        // UpDownTimer is zeroed so that the next bobbing phase counts its cooldown from scratch.
        UpDownTimer = 0;
    }
    void findPlayer() {
        if (isHitStart)
        {

            // spinUp grows 0.5 per second from 0.1, so the spin duration falls from 40 to 0.1 in 1.8
            // seconds. The lunge starts once it is down to 0.1.
            if (Mathf.Abs(transform.position.y) - Mathf.Abs(targetY.y) < 0.5f)
            {
                spinUp += Time.deltaTime * 0.5f;
                // Mathf.Lerp clamps t at 1, so once spinUp passes 1 the duration stays at 0.1.
                saw.duration = Mathf.Lerp(40f, 0.1f, spinUp);
                if (saw.duration <= 0.1f)
                {
                    if (isLunging)
                    {
                        // spinUp is at least 1 by now, so each frame covers at least a fifth of
                        // the remaining distance to targetX.
                        transform.position = Vector3.Lerp(transform.position, targetX, spinUp / 5);
                        if (Mathf.Abs(transform.position.x) < Mathf.Abs(targetX.x) - 0.1f)
                        {
                        }
                        // After hitTime (one second) of lunging frames, clearing isHitStart
                        // switches findPlayer to the return branch.
                        timer += Time.deltaTime;
                        if (timer >= hitTime)
                        {
                            timer = 0;
                            isHitStart = false;
                            targetX.x = startPos.x;
                        }
                    }
                    else
                    {
                        // One second later isLunging turns true and the lunge target is rebuilt at x
                        // ±2.4 at the saw's current height.
                        StartCoroutine(SetAtY(true));
                    }
                }
            }
            else
            {
                // Covering 1% of the gap per frame slows the saw as it nears the player's height.
                // The test above compares absolute y values.
                transform.position = Vector3.Lerp(transform.position, targetY, 0.01f);
            }
        }
        else
        {
            targetX.x = startPos.x;

            // Example: with startPos.x = -3 and the saw at x = -2.4, the gap is 0.6, so it keeps
            // sliding back.
            if (Mathf.Abs(targetX.x) - Mathf.Abs(transform.position.x) > 0.05f)
            {
                isLunging = false;
                // Lerp(0.1, 40, 0.1) is 0.1 + 0.1 × 39.9 = 4.09, so the saw spins slower while
                // returning.
                saw.duration = Mathf.Lerp(0.1f, 40, (0.1f));
                transform.position = Vector3.Slerp(transform.position, targetX, 0.01f);

            }
            else
            {
                spinUp = 0.1f;
                isLunging = false;
                if (Mathf.Abs(targetX.x) - Mathf.Abs(transform.position.x) < 0.05f)
                {
                    letsFindPlayer = false;
                    // Aims the next lunge again and draws a new cooldown. Integer Random.Range(8,
                    // 15) gives 8 to 14 seconds.
                    targetX = new Vector3(2.46f * (startPos.x / Mathf.Abs(startPos.x)), player.transform.position.y, transform.position.z);
                    UpDownCD = UnityEngine.Random.Range(8, 15);
                }

            }
        }
    }
    void OnTriggerEnter(Collider one) {
        if (one.CompareTag("Player")|| one.CompareTag("boom"))
        {
            // With letsFindPlayer true and isHitStart false, the next findPlayer call runs the
            // return branch and the saw slides home.
            targetX.x = startPos.x;
            spinUp = 0.1f;
            isLunging = false;
            timer = 0;
            isHitStart = false;
            letsFindPlayer = true;

        }
    }
}
