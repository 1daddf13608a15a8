/*
 * Tracks an enemy's hit points, plays a death animation when it is hit, and copies a transform
 * hierarchy onto another object by matching child names.
 */
using UnityEngine;

public class Status_level5 : MonoBehaviour 
{
    public int hp = 100;
    private Vector3 velositydamage;
    /// <summary>
    /// Static, so every instance shares this flag.
    /// </summary>
    public static bool Enemy_Death ;
    private AS_ActionCamera actioncam;
    private AS_RagdollReplace ragdollReplace;
	
	public void ApplyDamage (int damage, Vector3 velosity)
	{
        // Once hp is zero or below, later hits are ignored; e.g. hp 10 after damage 30 is -20.
        if (hp <= 0)           
            return;

		hp -= damage;

		velositydamage = velosity;

        if(hp <= 0)
            Enemy_Death = true;
		Dead();
	}

	public void Dead()
	{
		GetComponent<Animation>().Stop("StandingFire0Degree");
		GetComponent<Animation>().Play("DeathFallingFront");
	}


    public void CopyTransformsRecurse(Transform src, GameObject dst)
    {
        dst.transform.position = src.position;
        dst.transform.rotation = src.rotation;

        if (actioncam && actioncam.ObjectLookAtRoot == gameObject && ragdollReplace != null)
        {
            actioncam.ObjectLookAt = ragdollReplace.LootAtObject;
        }

        // Recurses only into destination children whose name matches a child of the source.
        foreach (Transform child in dst.transform)
        {
            Transform curSrc = src.Find(child.name);
            if (curSrc)
            {
                CopyTransformsRecurse(curSrc, child.gameObject);
            }
        }
    }
}
