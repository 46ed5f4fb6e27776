/*
 * A pooled visual effect that, five seconds after each activation, returns itself to FXspawn's
 * pool and deactivates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FXEffect : MonoBehaviour
{
    public enum FXtype
    {
       boom,
       shihua
    }
    public FXtype FXETYpe;
    void OnEnable() {
        StartCoroutine(setDisable());
    }
    IEnumerator setDisable() {
        yield return new WaitForSeconds(5f);
        FXspawn._me.FXpool.Add(this.gameObject);
        this.gameObject.SetActive(false);
    }
}
