/*
 * Loads a character dictionary and several pools of naming characters from XML files under a
 * startup folder, then answers lookups and random-candidate requests from static state. The
 * constructor fills the per-character attribute table from zi.gger. It then fills the pool strings
 * and type lists from zit_base.gger and from a decrypted copy of zit_en_ext.gger. Every other
 * static method reads those fields, so each depends on the constructor having run first.
 * Per-character getters go through GetDB_ziAttr, which checks the table and, on a miss, reads one
 * entry from ziys.gger and caches it.
 */
using System;
using System.Collections;
using System.Linq;

using System.Xml;
using System.Diagnostics;

namespace MELDAVEL{
  /// <summary>
  ///  解析字，从Xml文件中 or  数据库 读取出来
  /// </summary>
  public class Base_Zi{
    /// <summary>
    /// Cache keyed by a boxed char and holding Base_Zi_OneZiAttr values. GenZiHashInXml fills it in
    /// bulk and GetZiAttrInYisiXml adds single entries on a miss, so lookups must use a char key,
    /// not a one-character string.
    /// </summary>
    static  Hashtable   m_ziAttrHtSyn                   =   null;
    /// <summary>
    /// File paths built by the constructor from the startup folder; every loader reads them, so
    /// they are null until an instance has been created.
    /// </summary>
    static  string      m_ziXmlPath                     =    null;    //  zi.gger
    static  string      m_ziYiSiXmlPath                 =    null;    //  ziys.gger 
    static  string      m_ziTypeXmlPath                 =    null;    //  zit_base.gger 
    static  string      m_ziTypeExtXmlPath              =    null;    //  zit_ext.gger 
    public  static  string      m_ziTypeEncryptXmlPath  =    null;    //  zit_en_ext.gger 
    /// <summary>
    /// Pool strings holding one character per char, decrypted in GenZiTypeInXml. The Contains...
    /// checks test them with IndexOf, and getZiStrByLadder returns them.
    /// </summary>
    public  static  string      m_allZiInYiSiTable      =    null;    //  所有字含"非起名用字" 
    public  static  string      m_allZi                 =    null;    //  所有起名用字 
    public  static  string      m_NanNvAndMiddleZi      =    null;    //  男女中间用字 
    public  static  string      m_NvAndZhongJianZi      =    null;    //  女字和中间用字 
    public  static  string      m_NanAndZhongJianZi     =    null;    //  男字和中间用字 
    public  static  string      m_NvZi                  =    null;    //  女字 
    public  static  string      m_NanZi                 =    null;    //  男字 
    public  static  string      m_middleZi              =    null;    //  中间字 
    /// <summary>
    /// Lists of Base_Zi_typeAttr rebuilt on each GenZiTypeInXml call; GenZiByQiFaShiQiMing refuses
    /// to run while any of the four is null.
    /// </summary>
    public  static  ArrayList    m_nanTypeList_Len1      =    null;    //  男生名字的字的列表 单字名 
    public  static  ArrayList    m_nanTypeList_Len2      =    null;    //  男生名字的字的列表 双字名 
    public  static  ArrayList    m_nvTypeList_Len1       =    null;    //  女生名字的字的列表 单字名 
    public  static  ArrayList    m_nvTypeList_Len2       =    null;    //  女生名字的字的列表 双字名 
    /// <summary>
    /// Taken from the common section of the decrypted type file by exact match on the entry's a
    /// attribute; a missing entry leaves the field null.
    /// </summary>
    public  static  string      m_NanGoodZi             =    null;   //  男士好字 
    public  static  string      m_NvGoodZi              =    null;   //  女士好字 
    public  static  string      m_nan_suZi              =    null;    //  男生专用俗字 
    public  static  string      m_nv_suZi               =    null;    //  女生专用俗字 
    public  static  string      m_common_suZi           =    null;    //  通用俗字 

    #region 分析字 相关属性  

    /// <summary>
    /// Each row holds a simplified radical at index 0 and its traditional form at index 1.
    /// </summary>
    static   string[][] m_jianFanBuShou                 =   new string[13][]{                                                  
                                                            new  string[2] {"鱼","魚"},   
                                                            new  string[2] {"车","車"},   
                                                            new  string[2] {"鸟","鳥"},      
                                                            new  string[2] {"金","釒"},    
                                                            new  string[2] {"马","馬"},    
                                                            new  string[2] {"食","飠"},    
                                                            new  string[2] {"页","頁"},    
                                                            new  string[2] {"门","鬥"},    
                                                            new  string[2] {"麦","麥"},    
                                                            new  string[2] {"黾","黽"}, 
                                                            new  string[2] {"齐","齊"},    
                                                            new  string[2] {"齿","齒"},    
                                                            new  string[2] {"龙","龍"}
                                                            };                                   //  包括繁体的简体部首  
    /// <summary>
    /// Nine structure names, indexed 0 to 8.
    /// </summary>
    public  static  string[] m_jiegou                         =    new string[9]{"上下结构","独体结构","左右结构","右中右结构","上合下分结构",   
                                                            "上分下合结构","半包围结构","全包围结构","品字结构"};    //  字的结构 
    #endregion 

   /// <summary>
   /// Sets every path before calling the loaders, because both read the static path fields, and
   /// loads the attribute table before the type pools. Creating a second instance reloads both
   /// through the same static fields.
   /// </summary>
   public  Base_Zi(string startUpPath ){
     Trace.i( "Base_Zi.Base_Zi()-entry" );
     // Paths are joined with a backslash, so the data files are read from a z subfolder of
     // startUpPath.
     m_ziXmlPath          =    startUpPath + @"\z\zi.gger";
     m_ziYiSiXmlPath      =    startUpPath + @"\z\ziys.gger";
     m_ziTypeXmlPath      =    startUpPath + @"\z\zit_base.gger";
     m_ziTypeExtXmlPath   =    startUpPath + @"\z\zit_ext.gger";
     m_ziTypeEncryptXmlPath=   startUpPath + @"\z\zit_en_ext.gger";
             
     Trace.i( "Base_Zi.Base_Zi()-初始化所有字的属性" );
     GenZiHashInXml();                        
                
     Trace.i( "Base_Zi.Base_Zi()-初始化字的分类" );
     GenZiTypeInXml();  

     Trace.i( "Base_Zi.Base_Zi()-return" );
   }


   /// <summary>
   ///  汉语  拼音  字 查找
   /// </summary>
   /// <param name="i_pinyin"></param>
   /// <returns></returns>
   public  static  string  FindZi_byPinyin( string i_pinyin ){
     // Scans every cached character and concatenates those whose m_pinYin equals i_pinyin exactly.
     // A stored value holding several readings joined by '、' only matches as a whole string.
     // Result order follows Hashtable enumeration, and an empty string means no match.
     string  sRet = "";                                       Trace.i( "Base_Zi.FindZi()-entry i_pinyin="+ i_pinyin );
     
     // Only characters already in the cache are seen: those from the bulk load plus any added
     // later by GetZiAttrInYisiXml.
     foreach( DictionaryEntry de in m_ziAttrHtSyn ){
       char  ch                                      =   (char)de.Key;
       Base_Zi_OneZiAttr   oneZiAttr                 =   ( Base_Zi_OneZiAttr )de.Value;
       if( i_pinyin.Equals( oneZiAttr.m_pinYin )){
         sRet                                        +=  ch;
       }   
     }
     
     Trace.i( "Base_Zi.FindZi()-return sRet=" + sRet );
     return sRet;
   }




 


   #region 初始化已有的基本数据 

   /// <summary>
   /// 初始化所有字的属性
   /// </summary>
   public static void GenZiHashInXml ()
   {
     // Reads each child of /zi as one character entry and adds it to m_ziAttrHtSyn, keyed by the
     // first char of its decrypted a attribute. An exception ends the loop, is logged, and leaves
     // the entries added so far in place. Causes include a non-element child, an empty key, a
     // non-numeric count or 吉凶 field, or a key already present.
     int     count                                       =       0;
     XmlDocument xmlDoc                                  =       null;
     XmlTextReader xmlReader                             =       null;

     Trace.i( "Base_Zi.GenZiHashInXml()-entry. 初始化所有字的属性" );
     // A second call keeps the existing table, so the first key it reads is already present and
     // that Add throws.
     if(  m_ziAttrHtSyn                               ==    null  ){
       m_ziAttrHtSyn                                   =   new Hashtable()   ;       
     }else{
       Trace.i( "Base_Zi.GenZiHashInXml()-警告：重复进入" );       
     }
     
     // Without a path, as when no instance has been created, the table stays empty.
     if(  Base_tool.isStrEmpty( m_ziXmlPath )  ){
       Trace.i( "Base_Zi.GenZiHashInXml()-警告：路径出错" );        
       return;
     }

     try{
       Trace.i( "Base_Zi.GenZiHashInXml()-m_ziXmlPath=" + m_ziXmlPath );
       xmlDoc                                          =    new XmlDocument();
       xmlReader                                       =     new XmlTextReader( m_ziXmlPath );
       // With no resolver set, the reader does not fetch external DTDs or entities referenced by
       // the file.
       xmlReader.XmlResolver                           =     null;
       xmlDoc.Load( xmlReader );
       XmlNode   rootNode                              =     xmlDoc.SelectSingleNode("/zi");

       if (rootNode != null){
         XmlNodeList zilist                            =    rootNode.ChildNodes;
         foreach ( XmlNode node in zilist ){
           XmlElement  xmlEle                          =    (XmlElement)node;
           // The key is decrypted and then trimmed; only its first char is used, so any characters
           // after it are ignored.
           string      fanTi                           =    xmlEle.GetAttribute( "a" );               fanTi=Base_Encrypt.Decrypt_Des( fanTi );      fanTi=fanTi.Trim().TrimStart();
           Base_Zi_OneZiAttr   ziAttr                   =    new Base_Zi_OneZiAttr();
           ziAttr.m_zhenPinYin                          =    xmlEle.GetAttribute( "b" );              
           ziAttr.m_fanTi                               =    Base_Encrypt.Decrypt_Des( xmlEle.GetAttribute( "c" ) );               
           ziAttr.m_pinYin                              =    xmlEle.GetAttribute( "p" );                   
           // Convert.ToInt32 throws on an empty or non-numeric attribute, which ends the whole
           // load at this entry.
           ziAttr.m_jianTiBiHua                         =    System.Convert.ToInt32( xmlEle.GetAttribute( "d" ));    
           ziAttr.m_kangXiBiHua                         =    System.Convert.ToInt32( xmlEle.GetAttribute( "e" ));    
           ziAttr.m_xingOrMing                          =    xmlEle.GetAttribute( "f" );                  
           ziAttr.m_xingBie                             =    xmlEle.GetAttribute( "g" );                  
           ziAttr.m_jiXiong                             =    System.Convert.ToInt32( xmlEle.GetAttribute( "h" ));                  
           ziAttr.m_wuHangYongTu                        =    xmlEle.GetAttribute( "i" );                    
           ziAttr.m_jianTiBuShou                        =    xmlEle.GetAttribute( "j" );                   
           ziAttr.m_kangXiBuShou                        =    xmlEle.GetAttribute( "k" );                   
           ziAttr.m_kangXiBuShouBiHua                   =    System.Convert.ToInt32( xmlEle.GetAttribute( "l" ));    
           ziAttr.m_jieGou                              =    xmlEle.GetAttribute( "m" );                
           // Only the exact text "True" sets the flag; any other value, including "true", gives
           // false.
           ziAttr.m_pingchangqumingyongzi               =    xmlEle.GetAttribute( "n" ).Equals( "True" );            
           ziAttr.m_yisijieshi                          =    Base_Encrypt.Decrypt_base64( xmlEle.GetAttribute( "o" ));  
           // Hashtable.Add throws on an existing key, so a repeated character stops the load at
           // that entry.
           m_ziAttrHtSyn.Add( fanTi[0], ziAttr );         count++;
         }
       }

       Trace.i( "Base_Zi.GenZiHashInXml()-count=" +  count   );
     }catch( Exception ex ){
       Trace.e( "Base_Zi.GenZiHashInXml()-错误:"  +  ex.Message );
     }finally{
       if(  xmlReader != null  ){  xmlReader.Close();  }
     }
     // Forces a full garbage collection once the parsed document is no longer referenced.
     GC.Collect();
     Trace.i( "Base_Zi.GenZiHashInXml()-return" );
   }


    /// <summary>
    ///  初始化字的分类
    /// </summary>
    static  void    GenZiTypeInXml(){
      // Runs in two phases. Phase one reads the children of /ALL in zit_base.gger and, chosen by
      // element name, decrypts attribute a into one of eight pool strings; unknown names are
      // logged and skipped. Phase two decrypts zit_en_ext.gger to the ext path, reads /zi/nan,
      // /zi/nv and /zi/common, then deletes that file. Each phase catches its own errors, so a
      // failure in phase one still lets phase two run.
      Trace.i( "Base_Zi.GenZiTypeInXml()-entry. 1 开始分析基本分类" );
      XmlTextReader xmlReader                           =    null;
      try{
    
        Trace.i( "Base_Zi.GenZiTypeInXml()-m_ziTypeXmlPath=" + m_ziTypeXmlPath );
        XmlDocument xmlDoc                              =    new XmlDocument();
        xmlReader                                       =    new XmlTextReader( m_ziTypeXmlPath );
        xmlReader.XmlResolver                           =    null;
        xmlDoc.Load( xmlReader );
        XmlNode rootNode                                =     xmlDoc.SelectSingleNode("/ALL");

        if (rootNode != null){
          XmlNodeList zilist                            =     rootNode.ChildNodes;
          foreach ( XmlNode node in zilist ){
            XmlElement  xmlEle                          =     (XmlElement)node;
            // A later element with the same name overwrites the earlier value.
            if( xmlEle.Name.Equals(  "全部起名用字含非起名用字"  ) ){
              m_allZiInYiSiTable                        =    xmlEle.GetAttribute( "a" );             m_allZiInYiSiTable=Base_Encrypt.Decrypt_Des( m_allZiInYiSiTable );
              Trace.i( "Base_Zi.GenZiTypeInXml()-m_allZiInYiSiTable" );              
            }else if( xmlEle.Name.Equals(  "全部起名用字"  ) ){
              m_allZi                                   =     xmlEle.GetAttribute( "a" );             m_allZi=Base_Encrypt.Decrypt_Des( m_allZi );
              Trace.i( "Base_Zi.GenZiTypeInXml()-m_allZi" );              
            }else if( xmlEle.Name.Equals(  "所有平常起名用字"  ) ){
              m_NanNvAndMiddleZi                        =     xmlEle.GetAttribute( "a" );             m_NanNvAndMiddleZi=Base_Encrypt.Decrypt_Des( m_NanNvAndMiddleZi );
              Trace.i( "Base_Zi.GenZiTypeInXml()-m_NanNvAndMiddleZi" );              
            }else if( xmlEle.Name.Equals(  "男字和中间用字"  ) ){
              m_NanAndZhongJianZi                       =     xmlEle.GetAttribute( "a" );             m_NanAndZhongJianZi=Base_Encrypt.Decrypt_Des( m_NanAndZhongJianZi );
              Trace.i( "Base_Zi.GenZiTypeInXml()-m_NanAndZhongJianZi" );              
            }else if( xmlEle.Name.Equals(  "女字和中间用字"  ) ){
              m_NvAndZhongJianZi                        =     xmlEle.GetAttribute( "a" );             m_NvAndZhongJianZi=Base_Encrypt.Decrypt_Des( m_NvAndZhongJianZi );
              Trace.i( "Base_Zi.GenZiTypeInXml()-m_NvAndZhongJianZi" );              
            }else if( xmlEle.Name.Equals(  "女字"  ) ){
              m_NvZi                                    =     xmlEle.GetAttribute( "a" );             m_NvZi=Base_Encrypt.Decrypt_Des( m_NvZi );
              Trace.i( "Base_Zi.GenZiTypeInXml()-m_NvZi" );              
            }else if( xmlEle.Name.Equals(  "男字"  ) ){
              m_NanZi                                   =     xmlEle.GetAttribute( "a" );             m_NanZi=Base_Encrypt.Decrypt_Des( m_NanZi );
              Trace.i( "Base_Zi.GenZiTypeInXml()-m_NanZi" );              
            }else if( xmlEle.Name.Equals(  "中间字"  ) ){
              m_middleZi                                =     xmlEle.GetAttribute( "a" );             m_middleZi=Base_Encrypt.Decrypt_Des( m_middleZi );
              Trace.i( "Base_Zi.GenZiTypeInXml()-m_middleZi" );              
            }else{
              Trace.w( "Base_Zi.GenZiTypeInXml()-警告：出现莫名的数据："  + xmlEle.Name );
            }
          }
        }
        
      }catch( Exception ex ){
        Trace.e( "Base_Zi.GenZiTypeInXml()-错误:"  +  ex.Message );
      }finally{
        if(  xmlReader != null  ){  xmlReader.Close();  }
      }

      /////////////////////////////////////////////////////////////////////
      //   启发式起名，分类可以按照 左右结构单字名、左右结构双字名        
      //   男名/女名/通用分类的话，前三个没有用处
      //////////////////////////////////////////////////////////////////////          
      
      Trace.i( "Base_Zi.GenZiTypeInXml()-2 开始详细分类,用于启发式起名" );      
      //  先解密     
      Base_Encrypt.DecryptFile( m_ziTypeEncryptXmlPath, m_ziTypeExtXmlPath );
      try{
        // The four lists are recreated before the file is opened. A failure while reading
        // therefore leaves them empty but non-null, and GenZiByQiFaShiQiMing still runs on them.
        m_nanTypeList_Len1                              =    new ArrayList();
        m_nanTypeList_Len2                              =    new ArrayList();   
        m_nvTypeList_Len1                               =    new ArrayList();                        
        m_nvTypeList_Len2                               =    new ArrayList();
        Trace.i( "Base_Zi.GenZiTypeInXml()-m_ziTypeExtXmlPath=" + m_ziTypeExtXmlPath );    
    
        XmlDocument xmlDoc                              =    new XmlDocument();
        xmlReader                                       =    new XmlTextReader( m_ziTypeExtXmlPath );
        xmlReader.XmlResolver                           =    null;
        xmlDoc.Load( xmlReader );
        XmlNode rootNode                                =    xmlDoc.SelectSingleNode("/zi/nan");        
        Trace.i( "Base_Zi.GenZiTypeInXml()-2.1 男起名分类" );        
        if (rootNode != null){
          XmlNodeList zilist                            =    rootNode.ChildNodes;
          foreach ( XmlNode node in zilist ){
            XmlElement  xmlEle                          =    (XmlElement)node;
            Base_Zi_typeAttr   typeAttr                 =    new Base_Zi_typeAttr();
            typeAttr.typeIntro                          =    xmlEle.GetAttribute( "a" );              
            typeAttr.badMidGood                         =    xmlEle.GetAttribute( "b" );              
            typeAttr.leftRightSingle                    =    xmlEle.GetAttribute( "c" );              
            typeAttr.zi                                 =    xmlEle.GetAttribute( "d" );              

            // The two tests overlap. A c value of exactly "单" goes only to Len1. A value
            // containing "单" plus other text, such as "左单", goes to both lists. A value without
            // "单", including an absent attribute read as empty, goes only to Len2.
            if( typeAttr.leftRightSingle.Contains( "单" ) ){
              m_nanTypeList_Len1.Add( typeAttr );
            }
            if( !typeAttr.leftRightSingle.Equals( "单" ) ){
              m_nanTypeList_Len2.Add( typeAttr );
            } 
          }
        }

        Trace.i( "Base_Zi.GenZiTypeInXml()-2.2 女起名分类" );        
        rootNode                                        =     xmlDoc.SelectSingleNode("/zi/nv");        
        if (rootNode != null){
          XmlNodeList zilist                            =     rootNode.ChildNodes;
          foreach ( XmlNode node in zilist ){
            XmlElement  xmlEle                          =    (XmlElement)node;
            Base_Zi_typeAttr   typeAttr                 =    new Base_Zi_typeAttr();
            typeAttr.typeIntro                          =    xmlEle.GetAttribute( "a" );              
            typeAttr.badMidGood                         =    xmlEle.GetAttribute( "b" );              
            typeAttr.leftRightSingle                    =    xmlEle.GetAttribute( "c" );              
            typeAttr.zi                                 =    xmlEle.GetAttribute( "d" );              

            if( typeAttr.leftRightSingle.Contains( "单" ) ){
              m_nvTypeList_Len1.Add( typeAttr );
            }
            if( !typeAttr.leftRightSingle.Equals( "单" ) ){
              m_nvTypeList_Len2.Add( typeAttr );
            }                  
          }
        }

        Trace.i( "Base_Zi.GenZiTypeInXml()-2.3 男女公用分类" );        
        // Only attributes a and d are read here. Each entry fills one named pool string, and a
        // repeated name overwrites the earlier one.
        rootNode                                          =     xmlDoc.SelectSingleNode("/zi/common");
        if (rootNode != null){
          XmlNodeList zilist                              =     rootNode.ChildNodes;
          foreach ( XmlNode node in zilist ){
            XmlElement  xmlEle                            =    (XmlElement)node;
            Base_Zi_typeAttr   typeAttr                   =    new Base_Zi_typeAttr();
            typeAttr.typeIntro                            =    xmlEle.GetAttribute( "a" );              
            typeAttr.zi                                   =    xmlEle.GetAttribute( "d" );              
            if( typeAttr.typeIntro.Equals( "全部优秀男用字" ) ){
              m_NanGoodZi                                 =    typeAttr.zi;
            }else if( typeAttr.typeIntro.Equals( "男专用俗字" ) ){
              m_nan_suZi                                  =    typeAttr.zi;
            }else if( typeAttr.typeIntro.Equals( "全部优秀女用字" ) ){
              m_NvGoodZi                                  =    typeAttr.zi;
            }else if( typeAttr.typeIntro.Equals( "女专用俗字" ) ){
              m_nv_suZi                                   =    typeAttr.zi;
            }else if( typeAttr.typeIntro.Equals( "男女俗字" ) ){
              m_common_suZi                               =    typeAttr.zi;
            }else{
              Trace.w( "Base_Zi.GenZiTypeInXml()-警告：出现莫名的数据："  + typeAttr.typeIntro );
            }
          }
        }

      }catch( Exception ex ){
        Trace.e( "Base_Zi.GenZiTypeInXml()-错误："  +  ex.Message );
      }finally{
        if(  xmlReader != null  ){  xmlReader.Close();  }
      }
      // Runs after the finally, so the decrypted copy is deleted whether or not parsing succeeded.
      Base_Encrypt.delFile(  m_ziTypeExtXmlPath  );
      Trace.i( "Base_Zi.GenZiTypeInXml()-return" );
    }


    
    /// <summary>
    /// 查找某个字符的属性，没有找到就返回空
    /// </summary>
    /// <param name="i_zi"></param>
    /// <returns></returns>
    public  static  Base_Zi_OneZiAttr  GetZiAttrInYisiXml( char i_zi ) {
      // Loads the whole ziys.gger file on every call and reads the element named by the character
      // under /zi. A found entry is built into a Base_Zi_OneZiAttr and cached. If no element
      // exists, or the character cannot form a valid XPath step and SelectSingleNode throws, the
      // method returns null and caches nothing, so the next lookup reads the file again.
      XmlDocument               xmlDoc                        =       null;
      XmlTextReader             xmlReader                     =       null;
      Base_Zi_OneZiAttr         retAttr                       =       null;

      Trace.i( "Base_Zi.GetZiAttrInYisiXml()-entry i_zi=" + i_zi );
      // Creates a synchronized table when neither loader has run, so the Add below has a table to
      // write to.
      if(   m_ziAttrHtSyn  ==  null  ){
        m_ziAttrHtSyn   =    Hashtable.Synchronized( new Hashtable() );
        Trace.i( "Base_Zi.GetZiAttrInYisiXml()-警告：数据为空" );
      }

      try{
        Trace.i( "Base_Zi.GetZiAttrInYisiXml()-m_ziYiSiXmlPath=" + m_ziYiSiXmlPath );
        xmlDoc                        =       new XmlDocument();
        xmlReader                     =       new XmlTextReader( m_ziYiSiXmlPath );
        xmlReader.XmlResolver         =       null;
        xmlDoc.Load( xmlReader );
        XmlNode   rootNode            =       xmlDoc.SelectSingleNode( "/zi/" + i_zi );

        if (rootNode != null){
          XmlElement  xmlEle         =      (XmlElement)rootNode;

          retAttr                    =     new    Base_Zi_OneZiAttr();          
          retAttr.m_fanTi            =       xmlEle.Name;
          retAttr.m_zhenPinYin       =       xmlEle.GetAttribute( "a" );         if( !Base_tool.isStrEmpty(   retAttr.m_zhenPinYin )  ){  retAttr.m_zhenPinYin       =       Base_Encrypt.Decrypt_base64( retAttr.m_zhenPinYin );    }
          // One value fills both radical fields. It is base64-decoded only when non-empty;
          // otherwise the raw attribute is kept.
          retAttr.m_kangXiBuShou     =       retAttr.m_jianTiBuShou      =      xmlEle.GetAttribute( "b" );         if( !Base_tool.isStrEmpty(   retAttr.m_kangXiBuShou   )  ){  retAttr.m_kangXiBuShou     =      retAttr.m_jianTiBuShou      =      Base_Encrypt.Decrypt_base64( retAttr.m_kangXiBuShou );   }
          // One stroke count fills both count fields. An empty c attribute throws, is logged, and
          // the method returns null.
          retAttr.m_kangXiBiHua      =       retAttr.m_jianTiBiHua    =     Convert.ToInt32(  xmlEle.GetAttribute( "c" )     );
          retAttr.m_yisijieshi       =       xmlEle.GetAttribute( "d" );          if( !Base_tool.isStrEmpty(   retAttr.m_yisijieshi     )  ){  retAttr.m_yisijieshi       =      Base_Encrypt.Decrypt_base64( retAttr.m_yisijieshi ); }         

          // GetDB_ziAttr calls this only after a cache miss, so the key is not yet present. A
          // direct call for a cached character makes Add throw, which is logged, and the built
          // attribute is still returned.
          m_ziAttrHtSyn.Add( i_zi, retAttr );
        }
      }catch( Exception ex ){
        Trace.e( "Base_Zi.GetZiAttrInYisiXml()-错误："  +  ex.Message );
      }finally{
        if(  xmlReader != null  ){  xmlReader.Close();  }
      }
      Trace.i( "Base_Zi.GetZiAttrInYisiXml()-return"  );

      return    retAttr;
    }



    /// <summary>
    /// 启发式起名 生成第一个字和第二个字的候选字
    /// </summary>
    /// <param name="mingLen">名字长度 1 或 2</param>
    /// <param name="i_isNv"></param>
    /// <param name="o_firstZi"></param>
    /// <param name="o_secondZi"></param>
    /// <param name="o_mingNoXingArr"></param>
    /// <returns></returns>
    public  static  bool    GenZiByQiFaShiQiMing( int mingLen, bool i_isNv, out string o_firstZi, out string o_secondZi, out ArrayList o_mingNoXingArr ){
      // Fills the out values with candidate pools and returns true. o_firstZi and o_secondZi are
      // strings of allowed characters, except in one male branch, where o_mingNoXingArr holds
      // whole names from Base_Ming instead. mingLen 1 fills only o_firstZi. mingLen 2 takes a
      // female or a male path, each drawing one number and comparing it against ascending
      // thresholds.
      bool    bRet                                    =    false;
      int     rand                                    =    0;
      Trace.i( "Base_Zi.GenZiByQiFaShiQiMing()-entry mingLen=" + mingLen + "; i_isNv=" + i_isNv );
      o_firstZi                                       =    null;
      o_secondZi                                      =    null;
      o_mingNoXingArr                                 =    null;

      // Any mingLen other than 1 or 2, or lists not yet built by GenZiTypeInXml, returns false
      // with all outputs null.
      if(  mingLen <= 0 || mingLen > 2 
        || m_nanTypeList_Len1 == null || m_nanTypeList_Len2 == null 
        || m_nvTypeList_Len1 == null  || m_nvTypeList_Len2 == null  ){
        Trace.i( "Base_Zi.GenZiByQiFaShiQiMing()-return 输入参数错误" );
        return  bRet;
      }

      //  单字名
      try{
        if(  mingLen == 1  ){
          rand                                        =    Base_tool.random( 0, 100 );
          Trace.i( "Base_Zi.GenZiByQiFaShiQiMing()-长度为1，rand=" + rand );
          // Draws below 40 join every single-name type entry for the chosen gender, draws below 80
          // use the good pool, and the rest use the plain gender pool. For example, a draw of 55
          // gives m_NvGoodZi or m_NanGoodZi.
          if(  rand < 40  ){
            o_firstZi                                 =    "";
            if(  i_isNv  ){
              // Concatenates the zi strings of all entries, so a character listed in two entries
              // appears twice.
              for( int i = 0; i < m_nvTypeList_Len1.Count; i++ ){
                o_firstZi                             +=   ((Base_Zi_typeAttr)m_nvTypeList_Len1[i]).zi;
              }
            }else{
              for( int i = 0; i < m_nanTypeList_Len1.Count; i++ ){
                o_firstZi                             +=   ((Base_Zi_typeAttr)m_nanTypeList_Len1[i]).zi;
              }
            }
          }else if(  rand < 80  ){
            o_firstZi                                 =    getZiStrByLadder( LADDER.NanOrNv_Good_ZI, i_isNv );
          }else{
            o_firstZi                                 =    getZiStrByLadder( LADDER.NanOrNv_ZI, i_isNv );
          }
          bRet                                        =    true;
          return  bRet;
        }
      }catch( Exception ex ){
        Trace.e( ex.Message );
      }

      //  女生双字名
      try{
        if(  i_isNv  ){
          rand                                        =    Base_tool.random( 0, 100 );
          // Below 30, the first slot takes entries marked "左" and the second the good pool. Below
          // 60, the second slot takes entries marked "右" and the first the good pool. Below 90
          // both slots share the good pool, below 95 the plain pool, and otherwise the
          // gender-plus-middle pool.
          if(  rand < 30  ){
            o_firstZi                                 =    "";
            for( int i = 0; i < m_nvTypeList_Len2.Count; i++ ){
              Base_Zi_typeAttr  typeAttr              =    (Base_Zi_typeAttr)m_nvTypeList_Len2[i];
              if(  typeAttr.leftRightSingle.Contains( "左" )  ){
                o_firstZi                             +=   typeAttr.zi;
              }
            }
            o_secondZi                                =    getZiStrByLadder( LADDER.NanOrNv_Good_ZI, i_isNv );
          }else if(  rand < 60  ){
            o_firstZi                                 =    "";
            for( int i = 0; i < m_nvTypeList_Len2.Count; i++ ){
              Base_Zi_typeAttr  typeAttr              =    (Base_Zi_typeAttr)m_nvTypeList_Len2[i];
              if(  typeAttr.leftRightSingle.Contains( "右" )  ){
                // o_secondZi starts null here. String += on null yields just the appended text,
                // and if no entry contains "右" it stays null.
                o_secondZi                            +=   typeAttr.zi;
              }
            }
            o_firstZi                                 =    getZiStrByLadder( LADDER.NanOrNv_Good_ZI, i_isNv );
          }else if(  rand < 90  ){
            // Both outputs reference the same string.
            o_firstZi   =   o_secondZi                =    getZiStrByLadder( LADDER.NanOrNv_Good_ZI, i_isNv );
          }else if(  rand < 95  ){
            o_firstZi   =   o_secondZi                =    getZiStrByLadder( LADDER.NanOrNv_ZI, i_isNv );
          }else{
            o_firstZi   =   o_secondZi                =    getZiStrByLadder( LADDER.NanMiddleOrNvMiddle_ZI, i_isNv );
          }
          bRet                                        =    true;
          return  bRet;
        }
      }catch( Exception ex ){
        Trace.e( ex.Message );
      }

      //  男生双字名
      try{
        // Uses the same thresholds as the female path up to 60. Below 90 only o_mingNoXingArr is
        // set and both character strings stay null. Below 95 both slots share the good pool, and
        // the rest build random pools.
        rand                                          =    Base_tool.random( 0, 100 );
        if(  rand < 30  ){
          o_firstZi                                   =    "";
          for( int i = 0; i < m_nanTypeList_Len2.Count; i++ ){
            Base_Zi_typeAttr  typeAttr                =    (Base_Zi_typeAttr)m_nanTypeList_Len2[i];
            if(  typeAttr.leftRightSingle.Contains( "左" )  ){
              o_firstZi                               +=   typeAttr.zi;
            }
          }
          // i_isNv is false on this path, so getZiStrByLadder returns the male pool.
          o_secondZi                                  =    getZiStrByLadder( LADDER.NanOrNv_Good_ZI, i_isNv );
        }else if(  rand < 60  ){
          o_firstZi                                   =    "";
          for( int i = 0; i < m_nanTypeList_Len2.Count; i++ ){
            Base_Zi_typeAttr  typeAttr                =    (Base_Zi_typeAttr)m_nanTypeList_Len2[i];
            if(  typeAttr.leftRightSingle.Contains( "右" )  ){
              o_secondZi                              +=   typeAttr.zi;
            }
          }
          o_firstZi                                   =    getZiStrByLadder( LADDER.NanOrNv_Good_ZI, i_isNv );
        }else if(  rand < 90  ){
          o_mingNoXingArr                             =    Base_Ming.GetGoodZiMingFromXmlFile( i_isNv );
        }else if(  rand < 95  ){
          o_firstZi   =   o_secondZi                  =    getZiStrByLadder( LADDER.NanOrNv_Good_ZI, i_isNv );
        }else{
          try{
            string  ziPool                            =    null;
            // Since rand is an int, draws of 95 to 97 sample from the plain male pool and higher
            // draws from the male-plus-middle pool.
            if(  rand < 98  ){
              ziPool                                  =    getZiStrByLadder( LADDER.NanOrNv_ZI, i_isNv );
            }else{
              ziPool                                  =    getZiStrByLadder( LADDER.NanMiddleOrNvMiddle_ZI, i_isNv );
            }
            // A null pool throws here; the inner catch logs it and the method returns false.
            int     poolLen                           =    ziPool.Length;
            int     maxCount                          =    200;
            // Caps each candidate string at 200 characters, or at the pool's distinct characters
            // when there are fewer. For a pool of 150 distinct characters, maxCount becomes 150, so
            // the loop draws until every distinct character is taken.
            int     distinctLen                       =    ziPool.Distinct().Count();
            if(  distinctLen < maxCount  ){  maxCount =    distinctLen;  }

            // With an empty pool, maxCount is 0 and both outputs become empty strings.
            o_firstZi                                 =    "";
            // Only characters not already taken are kept, so each pool ends up with maxCount
            // distinct characters.
            while(  o_firstZi.Length < maxCount  ){
              // Each slot is sampled on its own, so the two strings usually differ in order. When
              // maxCount is below the distinct count, they also differ in content.
              char  c                                 =    ziPool[ Base_tool.random( 0, poolLen ) ];
              if(  -1 == o_firstZi.IndexOf( c )  ){  o_firstZi    +=   c;  }
            }
            o_secondZi                                =    "";
            while(  o_secondZi.Length < maxCount  ){
              char  c                                 =    ziPool[ Base_tool.random( 0, poolLen ) ];
              if(  -1 == o_secondZi.IndexOf( c )  ){  o_secondZi   +=   c;  }
            }
          }catch( Exception ex ){
            Trace.e( "Base_Zi.GenZiByQiFaShiQiMing()-错误" + ex.Message );
            // bRet is still false here, so the method returns false along with whatever out values
            // were already set.
            return  bRet;
          }
        }
        bRet                                          =    true;
      }catch( Exception ex ){
        Trace.e( ex.Message );
      }
      return  bRet;
    }



    /// <summary>
    /// 根据不同阶层 随机生成字 启发式起名用到
    /// </summary>
    /// <param name="i_randomLadder"></param>
    /// <param name="i_isNv"></param>
    /// <returns></returns>
    public  static  string  getZiStrByLadder( LADDER  i_randomLadder , bool  i_isNv ){
      // Maps a pool level to its static string; gender-specific levels pick the female string when
      // i_isNv is true. A value outside the five named levels returns null, as does any pool not
      // yet loaded.
      switch (  i_randomLadder   ){
        case  LADDER.All_ZI :
          return      m_allZi;
        case  LADDER.NanNvMiddle_ZI :
          return      m_NanNvAndMiddleZi;
        case  LADDER.NanMiddleOrNvMiddle_ZI :
          if(  i_isNv  ){ return  m_NvAndZhongJianZi; }else{ return  m_NanAndZhongJianZi; }
        case  LADDER.NanOrNv_ZI :
          if(  i_isNv  ){ return  m_NvZi; }else{ return  m_NanZi; }
        case  LADDER.NanOrNv_Good_ZI :
          if(  i_isNv  ){ return   m_NvGoodZi; }else{ return  m_NanGoodZi; }
        default :
          return       null;
      }
    }
  

    /// <summary>
    /// Returns true as soon as one character of i_str is missing from m_allZi. Before the pools are
    /// loaded it returns false, the same answer as for a string of known characters, and an empty
    /// i_str also gives false.
    /// </summary>
    public  static  bool    ContainsNotZi( string   i_str ) {
      if(  m_allZi==null || m_allZi=="" ){
        Trace.w( "ContainsNotZi()-错误：没有初始化完毕" );
        return   false;
      }

      try {
        foreach (char c in i_str) {   if(  -1  ==  m_allZi.IndexOf(c)  ){   return   true; }         }
      } catch (Exception ex) {
        // new StackFrame(true) records the current method, so the dialog reports this method's own
        // name and file; after the dialog the method returns false.
        System.Diagnostics.StackTrace   st            = new System.Diagnostics.StackTrace( new System.Diagnostics.StackFrame(   true  )   );
        System.Diagnostics.StackFrame   sf            = st.GetFrame(0);
          System.Windows.Forms.MessageBox.Show( "错误：" + ex.Message 
                                          + "\r\n文件名：" + sf.GetFileName()
                                          + "\r\n函数名：" + sf.GetMethod().Name );
      }
      return   false;
    }


    /// <summary>
    /// Runs the same test as ContainsNotZi against m_allZiInYiSiTable, the wider set that also
    /// holds characters not used for names. Returns false when that set is empty or not loaded.
    /// </summary>
    public  static  bool    ZiNotInYisiTable( string   i_str ) {
      if(  Base_tool.isStrEmpty(   m_allZiInYiSiTable  )   ){
        Trace.w( "ContainsNotZi()-错误：没有初始化完毕" );
        return   false;
      }

      try {
        foreach (char c in i_str) {   if(  -1  ==  m_allZiInYiSiTable.IndexOf(c)  ){   return   true; }         }
      } catch (Exception ex) {
        System.Diagnostics.StackTrace   st            = new System.Diagnostics.StackTrace( new System.Diagnostics.StackFrame(   true  )   );
        System.Diagnostics.StackFrame   sf            = st.GetFrame(0);
          System.Windows.Forms.MessageBox.Show( "错误：" + ex.Message 
                                          + "\r\n文件名：" + sf.GetFileName()
                                          + "\r\n函数名：" + sf.GetMethod().Name );
      }
      return   false;
    }

    /// <summary>
    /// //  男生、女生匹配的字集合
    /// </summary>
    /// <param name="i_ming"></param>
    /// <param name="i_isNv"></param>
    /// <returns></returns>
    public  static  bool    ContainsGoodZi(  string   i_ming , bool  i_isNv   ) {
      // Returns true if any character of i_ming is in the good pool for the given gender. A null
      // pool or null i_ming throws, which shows the error dialog and returns false.
      try {
        if( i_isNv ){
          foreach (char c in i_ming) {   if(  -1  != m_NvGoodZi.IndexOf(c)  ){   return   true; }         }
          return  false;
        } 

        foreach (char c in i_ming) {   if(  -1  != m_NanGoodZi.IndexOf(c)  ){   return   true; }         }
      } catch (Exception ex) {
        System.Diagnostics.StackTrace   st            = new System.Diagnostics.StackTrace( new System.Diagnostics.StackFrame(   true  )   );
        System.Diagnostics.StackFrame   sf            = st.GetFrame(0);
          System.Windows.Forms.MessageBox.Show( "错误：" + ex.Message 
                                          + "\r\n文件名：" + sf.GetFileName()
                                          + "\r\n函数名：" + sf.GetMethod().Name );
      }
      return   false;
    }


    /// <summary>
    /// 通过不同手段优化名字用到的
    /// </summary>
    /// <param name="i_ziStr"></param>
    /// <param name="i_isNv"></param>
    /// <param name="i_QiWangFisrtZiByUser">用户期望的第一个字</param>
    /// <param name="i_QiWangSecondZiByUser">用户期望的第二个字</param>
    /// <returns></returns>
    public  static  bool    ContainsSuZi(  string   i_ziStr , bool i_isNv,  string   i_QiWangFisrtZiByUser, string   i_QiWangSecondZiByUser  ) {
      // Returns true when i_ziStr has a character that appears in neither user-preferred string
      // and is not acceptable. Not acceptable means it is missing from m_NanNvAndMiddleZi, or it
      // is in the common or gender-specific vulgar set. An empty input returns false, as does a
      // string whose characters all pass.
      bool    bRet     =    true;
      if(     Base_tool.isStrEmpty( i_ziStr )   ){
        bRet  =   false;  return  bRet;
      }

      try {
        foreach (char c in i_ziStr) {
          // A character listed in either preferred string skips every later check. For example,
          // one that is in m_common_suZi but also in i_QiWangFisrtZiByUser is still accepted.
          if(  i_QiWangFisrtZiByUser !=null   &&  -1  !=  i_QiWangFisrtZiByUser.IndexOf( c )  ){
            continue;           //  专门有意设置两个宽泛的条件。以便与用户口味统一
          }
          if(  i_QiWangSecondZiByUser !=null   &&  -1  !=  i_QiWangSecondZiByUser.IndexOf( c )  ){
            continue;           //  专门有意设置两个宽泛的条件。以便与用户口味统一
          }          

          // Is_PingChangQiMingYongZi returns false while m_NanNvAndMiddleZi is null. Before the
          // pools are loaded, every non-exempt character therefore fails here and the method
          // returns true.
          if( ! Is_PingChangQiMingYongZi( c ) ){    return  bRet;    }           //  不属于平常起名用字的的
           
          // A null vulgar set is skipped, so a missing set rejects nothing.
          if( m_common_suZi != null && -1  != m_common_suZi.IndexOf( c )  ){     return  bRet;    }
          if( i_isNv ){                                                                                         //  然后是 女生用字
            if( m_nv_suZi != null && -1  != m_nv_suZi.IndexOf( c )  ){     return  bRet;    }                  //  丑陋的，生僻的，俗气的，低等的，人体器官的  
          }    
          else{ 
            if( m_nan_suZi != null && -1  != m_nan_suZi.IndexOf( c )  ){     return  bRet;    }                //  男生用字
          }
        }
      } catch (Exception ex) {
        System.Diagnostics.StackTrace   st            = new System.Diagnostics.StackTrace( new System.Diagnostics.StackFrame(   true  )   );
        System.Diagnostics.StackFrame   sf            = st.GetFrame(0);
          System.Windows.Forms.MessageBox.Show( "错误：" + ex.Message 
                                          + "\r\n文件名：" + sf.GetFileName()
                                          + "\r\n函数名：" + sf.GetMethod().Name );
      }
      //  最后一层，除了丑陋的，生僻的，俗气的，低等的，人体器官的，其他全部认为是平常起名用字
      bRet  =   false;                                 
      return  bRet;
    }


    /// <summary>
    /// 通过不同手段优化名字用到的   
    /// </summary>
    /// <param name="i_zi"></param>
    /// <returns></returns>
    static  bool        Is_PingChangQiMingYongZi( char i_zi ){
      // Tests membership in m_NanNvAndMiddleZi; while that pool is null, no character qualifies.
      if(  m_NanNvAndMiddleZi   ==   null   ){  return   false;  }
      if(  -1  == m_NanNvAndMiddleZi.IndexOf( i_zi )   ){  return   false;  }

      return   true;
    }

    #endregion




    #region ****************社区化特性 用到的基本字属性 ******************************************************************************




    /// <summary>
    /// 查找字  一次加载一个字属性
    /// </summary>
    /// <param name="i_zi"></param>
    /// <returns></returns>
    static    Base_Zi_OneZiAttr   GetDB_ziAttr( char  i_zi ){      
      // Checks the cache first; on a miss, the ziys file is read and any hit there is cached for
      // next time. m_ziAttrHtSyn must be non-null before this runs, which the constructor
      // provides.
      if(  m_ziAttrHtSyn.Contains( i_zi )   ){
        return  (Base_Zi_OneZiAttr)m_ziAttrHtSyn[ i_zi ];
      }else{
        Base_Zi_OneZiAttr  retAttr    =       GetZiAttrInYisiXml( i_zi );
        return  retAttr;
      }
    }

    public  static    string   GetYiSi( char  i_zi ){
      Base_Zi_OneZiAttr   ziAttr      =       GetDB_ziAttr( i_zi );

      if(  ziAttr  !=   null  &&  ziAttr.m_yisijieshi !=    null ){
        // Stored "<br>" markers become CRLF for display. Returns null when the character or its
        // text is unknown.
        string  sRet                  =       ziAttr.m_yisijieshi.Replace( "<br>", "\r\n" );
        return  sRet;
      }
      return  null;
    }




    public  static    string   GetJianTiBuShou(   char i_zi   )    {
      Base_Zi_OneZiAttr   ziAttr      =       GetDB_ziAttr( i_zi );
      if(  ziAttr  !=   null){
        return  ziAttr.m_jianTiBuShou;
      }
      return  null;
    }

    public  static    string   GetKangXiBuShou(   char i_zi   )    {
      Base_Zi_OneZiAttr   ziAttr      =       GetDB_ziAttr( i_zi );
      if(  ziAttr  !=   null){
        return  ziAttr.m_kangXiBuShou;
      }
      return  null;
    }

    /// <summary>
    /// Returns 0 when the character is unknown, which callers cannot tell apart from a stored 0.
    /// </summary>
    public  static    int      GetKangXiBiHua(   char i_zi   )    {
      Base_Zi_OneZiAttr   ziAttr      =       GetDB_ziAttr( i_zi );
      if(  ziAttr  !=   null){
        return  ziAttr.m_kangXiBiHua;
      }
      return  0;
    }

    public  static    int      GetJiTiBiHua(  char i_zi   )    {
      Base_Zi_OneZiAttr   ziAttr      =       GetDB_ziAttr( i_zi );
      if(  ziAttr  !=   null){
        return  ziAttr.m_jianTiBiHua;
      }
      return  0;
    }

    public  static    string   GetPinYin(  char  i_zi  )    {
      Base_Zi_OneZiAttr   ziAttr      =       GetDB_ziAttr( i_zi );
      if(  ziAttr  !=   null){
        return  ziAttr.m_pinYin;
      }
      return  null;
    }

	/// <summary>
	/// //  通过字 查找 拼音
	/// </summary>
	/// <param name="i_zi"></param>
    public  static    void             GetPinYin(  char  i_zi  ,  out string[]  pinyin  )    {
      // Splits the stored reading on '、', so "x、y" gives two entries. An empty or missing reading
      // gives null rather than an empty array.
      string   source               =        GetPinYin(  i_zi  );
      if(  Base_tool.isStrEmpty(   source   )  ){
        pinyin                      =        null;
      }else{
        pinyin                      =        source.Split( '、' );
      }
    }


	/// <summary>
	/// //  精确查找字的拼音
	/// </summary>
	/// <param name="i_zi"></param>
    public  static    void             GetZhenPinYin(  char  i_zi  ,  out string[]  pinyin  )    {
      // pinyin stays null unless a non-empty m_zhenPinYin is found. A missing reading only logs a
      // warning, and an exception is logged as well.
      pinyin                          =       null;
      string   source                 =       null;
      try{
        Base_Zi_OneZiAttr   ziAttr    =       GetDB_ziAttr( i_zi );
        if(  ziAttr  !=   null){
          source                      =       ziAttr.m_zhenPinYin;
        }
        if(  ! Base_tool.isStrEmpty(   source   )  ){
          pinyin                      =       source.Split( '、' );     
        }else{
          Trace.w(  "Base_Zi.GetZhenPinYin()-警告，找不到拼音："   + i_zi     );
        }
      }catch( Exception ex ){
        Trace.e( "Base_Zi.GetZhenPinYin()-错误："  +  ex.Message );
      }
    }







    /// <summary>
    /// Returns m_zhenPinYin unsplit, with any '、' separators left in, or null when the character is
    /// unknown.
    /// </summary>
    public  static  string   GetPinYinForShow( char i_zi ){
      string   retStr             =    null;
      try{
        Base_Zi_OneZiAttr   ziAttr      =       GetDB_ziAttr( i_zi );
        if(  ziAttr  !=   null){
          retStr                      =       ziAttr.m_zhenPinYin;
        }
      }catch( Exception ex ){
        Trace.e( "Base_Zi.GetPinYinForShow()-ERROR:"  +  ex.Message );
      }
      return   retStr;
    }


    public  static    string            GetJieGou(  char i_zi  ){
      try{
        Base_Zi_OneZiAttr   ziAttr    =       GetDB_ziAttr( i_zi );
        if(  ziAttr  !=   null){
          return  ziAttr.m_jieGou;
        }
     }catch( Exception ex ){
        Trace.e( "Base_Zi.GetJieGou()-ERROR:"  +  ex.Message );
      }
     return   null;
    }

    public  static    string            GetWuHang(  char i_zi   ){
      try{
        Base_Zi_OneZiAttr   ziAttr    =       GetDB_ziAttr( i_zi );
        if(  ziAttr  !=   null){
          return  ziAttr.m_wuHangYongTu;
        }
     }catch( Exception ex ){
        Trace.e( "Base_Zi.GetWuHang()-ERROR:"  +  ex.Message );
      }
     return   null;
    }

    /// <summary>
    /// Replaces each character with its stored m_fanTi and keeps characters without an attribute as
    /// they are. For a two-character input where only the first is known, the result is its m_fanTi
    /// followed by the second character unchanged. A failure partway returns what was built so far,
    /// and a null input returns "".
    /// </summary>
    public  static    string            GetFanTi(  string i_zi  ){
      string     retStr             =    "";
      try{ 
        for( int i = 0; i < i_zi.Length; i++ ){          
          Base_Zi_OneZiAttr   ziAttr   =       GetDB_ziAttr( i_zi[i] );
          if( ziAttr != null ){    retStr    +=    ziAttr.m_fanTi;  }
          else{                    retStr    +=    i_zi[i];         }
        }        
      }catch( Exception ex ){
        Trace.e( "Base_Zi.GetFanTi()-ERROR:"  +  ex.Message );
      }
      return     retStr;
    }

    

    public  static    string   GetXingBie(  char i_zi  ){
      try{
        Base_Zi_OneZiAttr   ziAttr    =       GetDB_ziAttr( i_zi );
        if(  ziAttr  !=   null){
          return  ziAttr.m_xingBie;
        }
     }catch( Exception ex ){
        Trace.e( "Base_Zi.GetXingBie()-ERROR:"  +  ex.Message );
      }
     return   null;
    }

    /// <summary>
    /// Returns the stored m_jiXiong value, or 0 when the character is unknown or the lookup fails.
    /// </summary>
    public  static  int    IsXiong(  char i_zi  ){
       Trace.i( "Base_Zi.IsXiong()-entry. i_zi="  + i_zi );
       try{

        Base_Zi_OneZiAttr   ziAttr    =       GetDB_ziAttr( i_zi );
        if(  ziAttr  !=   null){
           Trace.i( "Base_Zi.IsXiong()-return m_jiXiong："  +   ziAttr.m_jiXiong  );
          return  ziAttr.m_jiXiong;
        }
     }catch( Exception ex ){
        Trace.e( "Base_Zi.IsXiong()-ERROR:"  +  ex.Message );
      }
       Trace.i( "Base_Zi.IsXiong()-return 0"  );
     return    0;
    }

  /// <summary>
  /// Narrows the gender's good pool to characters whose element matches baZiWuHang, keeping pool
  /// order. For example, with baZiWuHang "木火", a character whose m_wuHangYongTu starts with '火' is
  /// kept and one starting with '金' is dropped. A null pool throws, is logged, and "" is returned.
  /// Every uncached good character triggers its own read of the ziys file.
  /// </summary>
  public  static  string getExcellentZiByBaZi(   bool isNv ,   string  baZiWuHang ){
    string  sRet      =     "";
    try{
      if(   Base_tool.isStrEmpty( baZiWuHang )   ){  return  sRet;  }

      string    goodZi    =    getZiStrByLadder(  Base_Zi.LADDER.NanOrNv_Good_ZI  ,  isNv  );
      foreach(   char  curZi  in    goodZi   ){
        Base_Zi_OneZiAttr   ziAttr    =       GetDB_ziAttr( curZi );
        // Keeps a good character when the first letter of its five-element use appears in
        // baZiWuHang. A character with no attribute or an empty element is skipped.
        if(  ziAttr == null  ||  Base_tool.isStrEmpty( ziAttr.m_wuHangYongTu )  ){  continue;  }
        if(    -1 != baZiWuHang.IndexOf( ziAttr.m_wuHangYongTu[0] )    ){
          sRet    +=    curZi;
        }
      }   
    }catch( Exception ex ){
      Trace.e( "Base_Zi.getExcellentZiByBaZi()-ERROR:"  +  ex.Message );
    }
    return   sRet;
  }


    #endregion


    /// <summary>
    /// 随机生成字的阶层
    /// </summary>
    public  enum  LADDER  :  int {
      /// <summary>
      /// Each level selects one pool in getZiStrByLadder: 0 all naming characters, 1 the shared
      /// common pool, 2 gender plus middle, 3 gender only, and 4 the gender's good characters.
      /// </summary>
      All_ZI                    =   0,
      NanNvMiddle_ZI            =   1,
      NanMiddleOrNvMiddle_ZI    =   2,
      NanOrNv_ZI                =   3,
      NanOrNv_Good_ZI           =   4,
    }

  }
}
