/*
 * Patrols an enemy back and forth. Each entry into a trigger named flipenemy reverses right and
 * calls enemy.flip. Every frame, right is turned into enemy.move2: 1 when true, 2 when false.
 */
using UnityEngine;

public class enemysimpleai : MonoBehaviour
{
    public enemy enemy;
    public bool right = true;

    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {   
        movedirection();

    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.name=="flipenemy"&&right==true)
        {
            right = false;
            enemy.flip();
        }else if(other.name=="flipenemy" && right == false)
        {
            right = true;
            enemy.flip();
        }
    }
    private void movedirection()
    {
        if (right==true)
        {
            enemy.move2 = 1;
        }else if(right==false)
        {
            enemy.move2 = 2;
        }
        
    } 
}
