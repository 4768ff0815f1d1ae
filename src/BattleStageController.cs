/*
 * Holds scene references for the battle stage: the food, thorn and spore layers, four edge
 * objects, a quad and test objects.
 */
using UnityEngine;

/****
 * 战斗舞台控制器
 ***/

public class BattleStageController : MonoBehaviour
{
    public GameObject m_food_layer;
    public GameObject m_thorn_layer;
    public GameObject m_spore_layer;
    public GameObject m_touch_target_test; //测试对象
    public GameObject m_test;
    public GameObject m_bottom_go;
    public GameObject m_top_go;
    public GameObject m_left_go;
    public GameObject m_right_go;
    public GameObject m_quad_go;
}
