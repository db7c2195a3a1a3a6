/* タイムカードデータベース (time_card.FDB) のスキーマ。ビルド時に fdb_base/time_card.FDB を作成する。 */

/* スキャン履歴 */
CREATE TABLE t01_scan_history
(
  personal_id     VARCHAR(20) NOT NULL  /* 個人ID */
  ,scan_timestamp TIMESTAMP   NOT NULL  /* 読み取り日時 */
  ,scan_date      DATE        NOT NULL  /* 読み取り日(選択用) */
);

SET TERM ^ ;

/* IDカード発行システムのデータベース(パス、ユーザー、パスワードで指定)から m01_personal_base を読む */
CREATE PROCEDURE sp_select_m01_personal_base
(
  idcard_db      VARCHAR(1000)
  ,user_name     VARCHAR(63)
  ,user_password VARCHAR(63)
)
RETURNS
(
  v_personal_id       VARCHAR(20)
  ,v_person_name      VARCHAR(100)
  ,v_person_name_kana VARCHAR(100)
  ,v_member_class     VARCHAR(1)
)
AS
BEGIN
  FOR EXECUTE STATEMENT
    'SELECT personal_id, person_name, person_name_kana, member_class FROM m01_personal_base'
    ON EXTERNAL DATA SOURCE :idcard_db
    AS USER :user_name PASSWORD :user_password
    INTO :v_personal_id, :v_person_name, :v_person_name_kana, :v_member_class
  DO
    SUSPEND;
END^

SET TERM ; ^

COMMIT;
