-- 支払処理（BASV0240 / BASV0242）のスキーマ：マスタ、取引、ログイン別ワーク、登録・削除の関数

-- コードマスタ（kbn 99 はスイッチ：name が '1' で有効）
create table m_code (
    kbn       varchar(10) not null,
    code      varchar(20) not null,
    name      varchar(100),
    koumoku1  varchar(100),
    koumoku2  varchar(100),
    primary key (kbn, code)
);

-- メッセージ（kind: Q 問合せ / I 情報 / W 警告 / E エラー）
create table m_message (
    msg_id  varchar(20) primary key,
    kind    char(1) not null,
    text    varchar(200) not null
);

-- 担当者（1列目コード、2列目名称）
create table m_tanto (
    tan_cd  varchar(10) primary key,
    tan_nm  varchar(50) not null,
    eig_cd  varchar(10) not null
);

-- 口座（営業所別）
create table m_koza (
    koza_cd  varchar(10) primary key,
    koza_nm  varchar(50) not null,
    eig_cd   varchar(10) not null
);

-- 仕入先（seikyu_ymd: 最終締日）
create table m_sir (
    sir_cd      varchar(10) primary key,
    sir_nm      varchar(100) not null,
    eig_cd      varchar(10),
    tori_kbn    varchar(1) not null default '1',
    seikyu_ymd  date
);

-- 発注
create table t_hacyu (
    hacyu_no    integer primary key,
    hacyu_ymd   date not null,
    sir_cd      varchar(10) not null references m_sir,
    hacyu_gaku  numeric(12) not null
);

-- 仕入伝票（zeikomi_gaku: 税込額）
create table t_sir (
    sir_no        integer primary key,
    sir_ymd       date not null,
    sir_cd        varchar(10) not null references m_sir,
    hacyu_no      integer references t_hacyu,
    zeikomi_gaku  numeric(12) not null,
    biko          varchar(100)
);

-- 支払
create table t_syukin (
    syukin_no         serial primary key,
    syukin_ymd        date,
    input_ymd         date,
    sir_cd            varchar(10),
    sir_no            integer,
    syukin_kbn        varchar(10),
    syukin_gaku       numeric(12),
    tesuryo           numeric(12),
    cyosei_gaku       numeric(12),
    total_gaku        numeric(12),
    futan_gaku        numeric(12),
    keshi_gaku        numeric(12),
    furikikan         varchar(10),
    tegata_no         varchar(20),
    tegata_ymd        date,
    syukin_term_id    varchar(10),
    keshi_seikyu_ymd  date,
    han_name          varchar(10),
    eig_cd            varchar(10),
    tan_cd            varchar(10),
    biko              varchar(200),
    seikyu_flg        varchar(1) not null default '0',
    seikyu_ymd        date,
    auto_flg          varchar(1) not null default '0'
);

-- 支払の区分別明細（old_flg '1': 変更前の行、deleteOriginal が消す）
create table t_syukin_kbn (
    syukin_no    integer not null references t_syukin,
    syukin_kbn   varchar(10) not null,
    syukin_gaku  numeric(12) not null,
    futan_flg    varchar(1) not null default '0',
    biko         varchar(100),
    old_flg      varchar(1) not null default '0'
);

-- 支払の消込明細
create table t_syukin_keshi (
    syukin_no   integer not null references t_syukin,
    sir_no      integer not null references t_sir,
    keshi_gaku  numeric(12) not null,
    old_flg     varchar(1) not null default '0'
);

-- ログイン別ワーク：区分別明細
create table w_syukin_kbn (
    login_id     varchar(10) not null,
    syukin_kbn   varchar(10) not null,
    kbn_nm       varchar(100),
    syukin_gaku  numeric(12),
    futan_flg    varchar(1),
    biko         varchar(100)
);

-- ログイン別ワーク：消込対象の仕入伝票
create table w_syukin_keshi (
    login_id      varchar(10) not null,
    sir_no        integer not null,
    sir_ymd       date,
    hacyu_no      integer,
    zeikomi_gaku  numeric(12),
    syukin_gaku   numeric(12),
    keshi_gaku    numeric(12),
    select_flg    varchar(1),
    biko1         varchar(100)
);

-- 支払の登録：p = {"fields": {項目: 値}, "grids": {グリッド: [{列: 値}]}}。
-- syukin_no が空なら採番して追加、あれば更新（送られない列は元の値のまま、送られたグリッドの明細は old_flg を立てて新しい行を追加）。
-- 空の値は null。支払No. を返す。
create function save_syukin(p jsonb) returns integer language plpgsql as $$
declare
    f t_syukin;
    no integer;
    r jsonb;
begin
    select * into f from t_syukin where syukin_no = nullif(p->'fields'->>'syukin_no', '')::integer;
    f := jsonb_populate_record(f, (select coalesce(jsonb_object_agg(key, case when value = '""' then 'null' else value end), '{}')
        from jsonb_each(p->'fields')));
    no := f.syukin_no;
    if no is null then
        insert into t_syukin (seikyu_flg) values ('0') returning syukin_no into no;
    else
        -- 明細は送られたグリッドの分だけ入れ替える
        update t_syukin_kbn set old_flg = '1' where syukin_no = no and p->'grids' ? 'grdList_kbn';
        update t_syukin_keshi set old_flg = '1' where syukin_no = no and p->'grids' ? 'grdList_keshi';
    end if;
    update t_syukin set syukin_ymd = f.syukin_ymd, input_ymd = f.input_ymd, sir_cd = f.sir_cd, sir_no = f.sir_no,
        syukin_kbn = f.syukin_kbn, syukin_gaku = f.syukin_gaku, tesuryo = f.tesuryo, cyosei_gaku = f.cyosei_gaku,
        total_gaku = f.total_gaku, futan_gaku = f.futan_gaku, keshi_gaku = f.keshi_gaku, furikikan = f.furikikan,
        tegata_no = f.tegata_no, tegata_ymd = f.tegata_ymd, syukin_term_id = f.syukin_term_id,
        keshi_seikyu_ymd = f.keshi_seikyu_ymd, han_name = f.han_name, eig_cd = f.eig_cd, tan_cd = f.tan_cd,
        biko = f.biko, seikyu_ymd = f.seikyu_ymd
    where syukin_no = no;
    for r in select * from jsonb_array_elements(coalesce(p->'grids'->'grdList_kbn', '[]')) loop
        if coalesce(nullif(r->>'syukin_gaku', ''), '0')::numeric <> 0 then
            insert into t_syukin_kbn (syukin_no, syukin_kbn, syukin_gaku, futan_flg, biko)
            values (no, r->>'syukin_kbn', (r->>'syukin_gaku')::numeric, coalesce(nullif(r->>'futan_flg', ''), '0'), r->>'biko');
        end if;
    end loop;
    -- 消込明細は仕入No.の無い（買掛の）支払だけ。仕入No.の支払はその伝票への支払に数える。
    -- 消込額のある行を残す（チェックで入った額も、打ち込んだ額も）。
    for r in select * from jsonb_array_elements(coalesce(p->'grids'->'grdList_keshi', '[]')) loop
        if f.sir_no is null and coalesce(nullif(r->>'keshi_gaku', ''), '0')::numeric <> 0 then
            insert into t_syukin_keshi (syukin_no, sir_no, keshi_gaku)
            values (no, (r->>'sir_no')::integer, (r->>'keshi_gaku')::numeric);
        end if;
    end loop;
    return no;
end
$$;

-- 支払の削除（明細ごと）。支払No. を返す。
create function delete_syukin(no integer) returns integer language plpgsql as $$
begin
    delete from t_syukin_keshi where syukin_no = no;
    delete from t_syukin_kbn where syukin_no = no;
    delete from t_syukin where syukin_no = no;
    return no;
end
$$;
