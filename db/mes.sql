-- The plant database: the tables, functions and procedures that the kiosk's SQL uses.

CREATE TABLE basic_workcenter (
    wc_cd VARCHAR(20) NOT NULL PRIMARY KEY,
    wc_nm VARCHAR(100),
    fac_cd VARCHAR(20),
    prc_cd VARCHAR(20),
    use_yn CHAR(1) DEFAULT 'Y',
    bUsable TINYINT NOT NULL DEFAULT 1
);

CREATE TABLE basic_code (
    sCategory VARCHAR(30) NOT NULL,
    sCategoryName VARCHAR(100),
    cCode VARCHAR(30) NOT NULL,
    sName VARCHAR(100),
    iSeq INT NOT NULL DEFAULT 0,
    bUsable TINYINT NOT NULL DEFAULT 1,
    PRIMARY KEY (sCategory, cCode)
);

CREATE TABLE basic_dept (
    cCode VARCHAR(20) NOT NULL PRIMARY KEY,
    sName VARCHAR(100)
);

CREATE TABLE basic_employee (
    cCode VARCHAR(20) NOT NULL PRIMARY KEY,
    sName VARCHAR(100),
    Basic_Dept_cCode VARCHAR(20),
    bUsable TINYINT NOT NULL DEFAULT 1
);

CREATE TABLE system_user (
    cUsr VARCHAR(20) NOT NULL PRIMARY KEY,
    sUsr VARCHAR(100),
    sPWD VARCHAR(100),
    co_cd VARCHAR(20),
    fac_cd VARCHAR(20),
    bUsable TINYINT NOT NULL DEFAULT 1
);

CREATE TABLE facility_management (
    fa_no VARCHAR(20) NOT NULL PRIMARY KEY,
    fa_nm VARCHAR(100),
    fa_bc VARCHAR(20),
    fa_grp1_cd VARCHAR(20),
    fa_grp2_cd VARCHAR(20),
    set_dt DATE,
    out_dt DATE,
    maker VARCHAR(100),
    make_dt DATE,
    chk_dept VARCHAR(20),
    chk_emp VARCHAR(20),
    buy_amp INT,
    fac_cd VARCHAR(20),
    wc_cd VARCHAR(20),
    rmks VARCHAR(200),
    bUsable TINYINT NOT NULL DEFAULT 1,
    bEnabled TINYINT NOT NULL DEFAULT 1
);

CREATE TABLE basic_item (
    cCode VARCHAR(30) NOT NULL PRIMARY KEY,
    sCode VARCHAR(100),
    sName VARCHAR(100),
    cItemType VARCHAR(20),
    sItemType VARCHAR(100),
    fac_cd VARCHAR(20),
    wc_cd VARCHAR(20),
    bEnabled TINYINT NOT NULL DEFAULT 1,
    bUsable TINYINT NOT NULL DEFAULT 1
);

CREATE TABLE product_non_operation (
    stop_cd VARCHAR(20) NOT NULL PRIMARY KEY,
    stop_nm VARCHAR(100),
    grp1_cd VARCHAR(20),
    cid VARCHAR(20),
    bUsable TINYINT NOT NULL DEFAULT 1
);

CREATE TABLE product_order (
    wo_no VARCHAR(30) NOT NULL PRIMARY KEY,
    wo_dt DATE,
    fac_cd VARCHAR(20),
    wc_cd VARCHAR(20),
    itm_id VARCHAR(30),
    wo_qty INT NOT NULL DEFAULT 0,
    dn_bc VARCHAR(20),
    stat_bc VARCHAR(20) NOT NULL DEFAULT '100'
);

CREATE TABLE product_result (
    pw_no VARCHAR(30) NOT NULL PRIMARY KEY,
    pw_grp_no VARCHAR(30),
    bUsable TINYINT NOT NULL DEFAULT 1,
    wo_no VARCHAR(30),
    wrk_dt DATE,
    itm_id VARCHAR(30),
    wc_cd VARCHAR(20),
    wo_qty INT,
    prd_qty INT,
    ok_qty INT,
    bad_qty INT,
    worker_id VARCHAR(20),
    worker_cnt INT,
    start_dt DATETIME,
    end_dt DATETIME,
    cid VARCHAR(20),
    cdt DATETIME,
    mid VARCHAR(20),
    mdt DATETIME
);

CREATE TABLE quality_bad (
    bad_no VARCHAR(30) NOT NULL PRIMARY KEY,
    bUsable TINYINT NOT NULL DEFAULT 1,
    bad_bc VARCHAR(30),
    bad_qty INT,
    pw_no VARCHAR(30),
    fac_cd VARCHAR(20),
    wc_cd VARCHAR(20),
    cid VARCHAR(20),
    cdt DATETIME,
    mid VARCHAR(20),
    mdt DATETIME
);

CREATE TABLE product_result_stop (
    stop_no VARCHAR(30) NOT NULL PRIMARY KEY,
    bUsable TINYINT NOT NULL DEFAULT 1,
    stop_cd VARCHAR(20),
    start_dt DATETIME,
    end_dt DATETIME,
    stop_min INT,
    wo_no VARCHAR(30),
    pw_no VARCHAR(30),
    fac_cd VARCHAR(20),
    wc_cd VARCHAR(20),
    stop_dt DATE,
    dn_bc VARCHAR(20),
    cid VARCHAR(20),
    cdt DATETIME
);

-- Daily break periods.
CREATE TABLE product_worktime_off (
    idx INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    start_tm TIME NOT NULL,
    end_tm TIME NOT NULL,
    busable TINYINT NOT NULL DEFAULT 1
);

-- The last number given for each table and day, by $CodeNo3 and $iCode.
CREATE TABLE code_no (
    tbl VARCHAR(64) NOT NULL,
    dt DATE NOT NULL,
    seq INT NOT NULL,
    PRIMARY KEY (tbl, dt)
);

DELIMITER //

-- Advances the counter of a table and day by p_count and returns its new value.
CREATE FUNCTION NextCodeNo(p_table VARCHAR(64), p_dt DATE, p_count INT) RETURNS INT
MODIFIES SQL DATA
BEGIN
    DECLARE n INT;
    INSERT INTO code_no (tbl, dt, seq) VALUES (p_table, p_dt, p_count)
        ON DUPLICATE KEY UPDATE seq = seq + p_count;
    SELECT c.seq INTO n FROM code_no c WHERE c.tbl = p_table AND c.dt = p_dt;
    RETURN n;
END //

-- A new number for the table on the day of p_date, as yyyyMMdd and a sequence of at least three
-- digits; a date text not in yyyy-MM-dd form counts as today.
CREATE FUNCTION `$CodeNo3`(p_date VARCHAR(40), p_table VARCHAR(64)) RETURNS VARCHAR(30)
MODIFIES SQL DATA
BEGIN
    DECLARE d DATE DEFAULT CURDATE();
    DECLARE n INT;
    IF p_date REGEXP '^[0-9]{4}-[0-9]{2}-[0-9]{2}' THEN
        SET d = LEFT(p_date, 10);
    END IF;
    SET n = NextCodeNo(p_table, d, 1);
    RETURN CONCAT(DATE_FORMAT(d, '%Y%m%d'), LPAD(n, GREATEST(LENGTH(n), 3), '0'));
END //

-- A new number for the table on p_date, after p_prefix, the counter advanced by p_count.
CREATE FUNCTION `$iCode`(p_table VARCHAR(64), p_date VARCHAR(40), p_prefix VARCHAR(10), p_count INT) RETURNS VARCHAR(40)
MODIFIES SQL DATA
BEGIN
    DECLARE d DATE DEFAULT LEFT(p_date, 10);
    DECLARE n INT DEFAULT NextCodeNo(p_table, d, p_count);
    RETURN CONCAT(p_prefix, DATE_FORMAT(d, '%Y%m%d'), LPAD(n, GREATEST(LENGTH(n), 4), '0'));
END //

-- The target count of a run started at startDate: its minutes up to now, less the break periods
-- that fall in them, at one piece a minute.
CREATE PROCEDURE sp_ProdCount(IN startDate VARCHAR(20))
BEGIN
    DECLARE s DATETIME DEFAULT CAST(startDate AS DATETIME);
    DECLARE d DATE DEFAULT DATE(s);
    DECLARE n INT DEFAULT TIMESTAMPDIFF(MINUTE, s, NOW());
    WHILE d <= CURDATE() DO
        SELECT n - COALESCE(SUM(GREATEST(0, TIMESTAMPDIFF(MINUTE, GREATEST(s, TIMESTAMP(d, w.start_tm)), LEAST(NOW(), TIMESTAMP(d, w.end_tm))))), 0)
            INTO n FROM product_worktime_off w WHERE w.busable = 1;
        SET d = d + INTERVAL 1 DAY;
    END WHILE;
    SELECT GREATEST(n, 0) AS CNT;
END //

-- Writes the finished result on the result row p_pw_no.
CREATE PROCEDURE spProduct_Result_elvito(
    IN p_pw_no VARCHAR(30), IN p_pw_grp_no VARCHAR(30), IN p_wrk_dt VARCHAR(10), IN p_wo_no VARCHAR(30),
    IN p_itm_id VARCHAR(30), IN p_ok_qty VARCHAR(20), IN p_bad_qty VARCHAR(20), IN p_worker_id VARCHAR(20),
    IN p_worker_cnt INT, IN rl_wc_cd VARCHAR(20), IN p_reg_id VARCHAR(20))
BEGIN
    UPDATE product_result r
        SET r.pw_grp_no = p_pw_grp_no, r.wrk_dt = p_wrk_dt, r.itm_id = p_itm_id, r.wc_cd = rl_wc_cd,
            r.wo_qty = (SELECT o.wo_qty FROM product_order o WHERE o.wo_no = p_wo_no),
            r.ok_qty = CAST(p_ok_qty AS SIGNED), r.bad_qty = CAST(p_bad_qty AS SIGNED),
            r.prd_qty = CAST(p_ok_qty AS SIGNED) + CAST(p_bad_qty AS SIGNED),
            r.worker_id = p_worker_id, r.worker_cnt = p_worker_cnt, r.end_dt = NOW(),
            r.mid = p_reg_id, r.mdt = NOW()
        WHERE r.pw_no = p_pw_no;
END //

DELIMITER ;
