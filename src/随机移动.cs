/*
 * Drives a wandering object. A coroutine picks a random choice every two seconds: either keep
 * walking and turn around, or stand still and advance key. Update moves the object forward while
 * turning it, but only while temp is true.
 */
using System.Collections;
using UnityEngine;

public class 随机移动 : MonoBehaviour
{
    public float MoveSpeed = 1f;
    public float RotateSpeed = 30f;
    private Animator m_Animator;
    public int key = 0;
    public bool temp = true;
    // Start is called before the first frame update
    void Start()
    {
        // key starts at 1 so that the switch below has a case to run.
        key = 1;
        m_Animator = GetComponent<Animator>();
        StartCoroutine("Wait");
    }

    void Update()
    {
        if (!temp)
        {
            return;
        }
        // Each key value from 1 to 4 moves and turns the object in the same way.
        switch (key)
        {
            case 1:
                transform.Translate(0, 0, 1 * MoveSpeed * Time.deltaTime, Space.Self);
                transform.Rotate(0, 1 * RotateSpeed * Time.deltaTime, 0, Space.Self);
                break;
            case 2:
                transform.Translate(0, 0, 1 * MoveSpeed * Time.deltaTime, Space.Self);
                transform.Rotate(0, 1 * RotateSpeed * Time.deltaTime, 0, Space.Self);
                break;
            case 3:
                transform.Translate(0, 0, 1 * MoveSpeed * Time.deltaTime, Space.Self);
                transform.Rotate(0, 1 * RotateSpeed * Time.deltaTime, 0, Space.Self);
                break;
            case 4:
                transform.Translate(0, 0, 1 * MoveSpeed * Time.deltaTime, Space.Self);
                transform.Rotate(0, 1 * RotateSpeed * Time.deltaTime, 0, Space.Self);
                break;
            default:
                break;
        }

    }

    IEnumerator Wait()
    {
        //在随机范围内创建AI后，协同程序开启
        while (true)
        {
            //2秒检查一次
            yield return new WaitForSeconds(2f);
            //如果协同程序没崩，到这一行就开始执行计时器方法
            Timer();
        }
    }

    /// <summary>
    /// Random.Range with ints excludes 4, so value is 0–3. Values 2 and 3 keep walking, which gives
    /// an even chance either way.
    /// </summary>
    void Timer()
    {
        //抽取随机数 
        int value = Random.Range(0, 4);
        //如果大于1，继续移动并掉头
        if (value > 1)
        {
            temp = true;
            // Turning 180 degrees makes the object walk back the way it came.
            transform.Rotate(0, 180f, 0, Space.Self);
        }
        //否则停止移动并切换方向
        else
        {
            temp = false;
            key++;
            // key counts 1, 2, 3, 4 and then wraps to 1.
            if (key == 5)
            {
                key = 1;
            }
        }
    }
}
