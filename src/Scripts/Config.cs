/*
 * A lazily created singleton holds two fixed, read-only game sizes, five pages and sixty levels,
 * which are set once in the private constructor.
 */
using UnityEngine;

public class Config
{
    private int m_NoOfPages;
    private int m_NoOfLevels;

    #region SingletonAspect
    private static Config m_instance;

    /// <summary>
    /// Because the constructor is private, every caller has to go through GetInstance.
    /// </summary>
    private Config()
    {
        m_NoOfPages = 5;
        m_NoOfLevels = 60;
    }

    public static Config GetInstance()
    {

        if (m_instance == null)
        {
            m_instance = new Config();
        }

        return m_instance;
    }

    #endregion


    public int NoOfPages
    {
        get { return m_NoOfPages; }
    }

    public int NoOfLevels
    {
        get { return m_NoOfLevels; }
    }

}
