/*
 * Tracks hit points for enemies and the player. Collisions with tagged objects lower health, and
 * Update checks it each frame. Once health reaches zero, Update removes the object, spawns any
 * assigned explosion and shockwave, counts the kill in score.destroyed and shakes the camera.
 */
using UnityEngine;
using UnityAndroid;
[System.Serializable]
public class healthScript : MonoBehaviour
{
    public int health;
    public GameObject explosionPrefab;
    public GameObject shockwave;
    public GameObject smoke;
    /// <summary>
    /// A starting value of 100 takes ten 10-point hits to bring health to 0, which passes Update's
    /// check.
    /// </summary>
    public healthScript() => health = 100;
    public void OnCollisionEnter(Collision collision)
    {
        MobilecoreAndroid mobilecoreAndroid = new MobilecoreAndroid(gameObject);
        if (gameObject.tag == "enemy")
            if (collision.gameObject.tag == "seeker")
            {
                // Setting health to -1 makes Update's check pass whatever the current health is.
                health = -1;
                cameraScript.shakeAmount = 8;
            }
            else if (collision.gameObject.tag == "PlayerBullet")
            {
                health -= 10;
                Createsmoke();
            }
            else if (collision.gameObject.tag == "Player")
            {
                // An enemy that touches the player is destroyed here, so Update's explosion,
                // shockwave and score count never run for it.
                mobilecoreAndroid.ShowOfferwall();
                Destroy(gameObject);
            }
        if (gameObject.tag == "Player")
            if (collision.gameObject.tag == "enemy")
                health = -1;
            else if (collision.gameObject.tag == "EnemyBullet")
            {
                health -= 10;
                Createsmoke();
            }
    }
    /// <summary>
    /// The null check lets the smoke prefab be left unassigned.
    /// </summary>
    public void Createsmoke()
    {
        if (smoke != null)
            Instantiate(smoke, transform.position, transform.rotation);
    }
    public void Update()
    {
        if (health <= 0)
        {
            // Destroy takes effect after the current Update, so the transform is still valid for
            // the spawns below.
            DestroyObject(gameObject);
            if (explosionPrefab != null)
                Instantiate(explosionPrefab, transform.position, transform.rotation);
            if (shockwave != null)
                Instantiate(shockwave, transform.position, transform.rotation);
            score.destroyed++;
            cameraScript.shakeAmount = 20;
        }
    }
}
