/*
 * Holds the SQL statements as string constants, and forms run them through Firebird commands with
 * named "@" parameters. Queries that show names join the stored procedure
 * sp_select_m01_personal_base, which takes the ID-card database path, user and password and
 * returns person rows from that other database. Scan queries filter on scan_date, a date-only
 * column written by the insert. The shown selects and the delete use only scan_date, never
 * scan_timestamp, to pick rows by day.
 */
namespace TimeCard.SQL {
    /// <summary>
    /// INSERT_T01_SCAN_HISTORY takes both timestamps from the server clock, so scan_date always
    /// matches the day part of scan_timestamp. GET_T01_SCAN_HISTORY_FOR_SCAN returns the first four
    /// scans of the day per person through ROWS n TO n subqueries: a fifth scan is not shown, and
    /// missing ones come back null. Its INNER JOIN drops people not found by the procedure, while
    /// the report query's LEFT JOIN keeps them with a null name. GET_NOT_SCAN lists people with no
    /// scan today and excludes member_class '9'.
    /// </summary>
    public static class SqlClass {
        #region 汎用
        /// <summary>
        /// データなし
        /// </summary>
        public const string NO_DATA = @"
SELECT
  1
WHERE
  1 = 2
";
        #endregion

        #region スキャン履歴

        /// <summary>
        /// m01_personal_baseを取得(QR読み取り用)
        /// </summary>
        public const string GET_M01_PERSONAL_BASE_FOR_QR_READ = @"
SELECT
  personal_id
  ,person_name
  ,person_name_kana
FROM
  m01_personal_base
WHERE
  member_class <> '9'
  AND
  login_id = @login_id
";

        /// <summary>
        /// t01_scan_historyを登録
        /// </summary>
        public const string INSERT_T01_SCAN_HISTORY = @"
INSERT INTO
    t01_scan_history
    (
    personal_id      /* 個人ID */
    ,scan_timestamp  /* 読み取り日時 */
    ,scan_date       /* 読み取り日(選択用) */
    )
VALUES
    (
    @personal_id      /* 個人ID */
    ,current_timestamp  /* 読み取り日時 */
    ,current_date       /* 読み取り日(選択用) */
    )
    ;
";

        /// <summary>
        /// t01_scan_historyを取得(当日) -- 個人IDで集約
        /// 例) 1234 10:01 12:01 18:01 22:01
        /// </summary>
        public const string GET_T01_SCAN_HISTORY_FOR_SCAN = @"
SELECT
DISTINCT
    t01.personal_id /* 個人ID */
    ,sp_select_m01_personal_base.v_person_name AS person_name   /* 氏名 */
    ,(
    SELECT
      t011.scan_timestamp /* 読み取り日時 */
    FROM
      t01_scan_history t011
    WHERE
      t011.personal_id = t01.personal_id
      AND
      t011.scan_date = t01.scan_date
    ORDER BY
      t011.scan_timestamp /* 読み取り日時 */
    ROWS 1 TO 1
    ) AS time1
    ,(
    SELECT
      t012.scan_timestamp /* 読み取り日時 */
    FROM
      t01_scan_history t012
    WHERE
      t012.personal_id = t01.personal_id
      AND
      t012.scan_date = t01.scan_date
    ORDER BY
      t012.scan_timestamp /* 読み取り日時 */
    ROWS 2 TO 2
    ) AS time2
    ,(
    SELECT
      t013.scan_timestamp /* 読み取り日時 */
    FROM
      t01_scan_history t013
    WHERE
      t013.personal_id = t01.personal_id
      AND
      t013.scan_date = t01.scan_date
    ORDER BY
      t013.scan_timestamp /* 読み取り日時 */
    ROWS 3 TO 3
    ) AS time3
    ,(
    SELECT
      t014.scan_timestamp /* 読み取り日時 */
    FROM
      t01_scan_history t014
    WHERE
      t014.personal_id = t01.personal_id
      AND
      t014.scan_date = t01.scan_date
    ORDER BY
      t014.scan_timestamp /* 読み取り日時 */
    ROWS 4 TO 4
    ) AS time4
FROM
  t01_scan_history t01
    INNER JOIN
        sp_select_m01_personal_base
            (
            @idCardDb
            ,@user
            ,@password
            )
          ON
          t01.personal_id = sp_select_m01_personal_base.v_personal_id
WHERE
  t01.scan_date = current_date /* 読み取り日(選択用) */
ORDER BY
  t01.personal_id
;
";
        /// <summary>
        /// スキャンしていない人を取得
        /// </summary>
        public const string GET_NOT_SCAN = @"
SELECT
    v_personal_id AS personal_id    /* 個人ID */
    ,v_person_name AS person_name   /* 氏名 */
    ,v_person_name_kana AS person_name_kana    /* 氏名ふりがな */
FROM 
  sp_select_m01_personal_base
    (
    @idCardDb
    ,@user
    ,@password
    )
WHERE
  sp_select_m01_personal_base.v_member_class <> '9'
  AND
  NOT EXISTS
  (
  SELECT
    1
  FROM
    t01_scan_history t01
  WHERE
    t01.personal_id = sp_select_m01_personal_base.v_personal_id
    AND
    t01.scan_date = current_date
  )
";

        /// <summary>
        /// 旧データ削除
        /// </summary>
        public const string DELETE_OLD_DATA = @"
DELETE
FROM
  t01_scan_history
WHERE
  scan_date < @deleteDate
";

        #endregion

        #region コンボボックスデータ取得

        /// <summary>
        /// t01_scan_historyを取得(最小・最大の日付を取得)
        /// </summary>
        public const string GET_MIN_MAX_SCAN_DATE = @"
SELECT
  MIN(scan_date) AS min_date
  ,MAX(scan_date) AS max_date
FROM
  t01_scan_history
";
        #endregion


        #region タイムカード処理

        /// <summary>
        /// t01_scan_historyを取得(指定読み取り日) -- t01ベース
        /// </summary>
        public const string GET_T01_SCAN_HISTORY_FOR_REPORT = @"
SELECT
  t01.personal_id /* 個人ID */
  ,sp_select_m01_personal_base.v_person_name AS person_name   /* 氏名 */
  ,t01.scan_timestamp /* 読み取り日時 */
FROM
  t01_scan_history t01
    LEFT JOIN
        sp_select_m01_personal_base
            (
            @idCardDb
            ,@user
            ,@password
            )
          ON
          t01.personal_id = sp_select_m01_personal_base.v_personal_id
WHERE
  t01.scan_date = @scanDate -- '2016/02/14' /* 読み取り日(選択用) */
ORDER BY
  t01.personal_id
  ,t01.scan_timestamp
";
        #endregion

    }
}
